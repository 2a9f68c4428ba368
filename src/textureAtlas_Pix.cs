/*
 * Points a quad's UVs at one tile of a pixel-sized texture atlas. Start turns pixel sizes into
 * texture fractions for UpdateNumbers, which fills four corner UVs, counting tiles left to right
 * from the top.
 */
using System;
using UnityEngine;

[Serializable]
public class textureAtlas_Pix : MonoBehaviour
{
    public float tileWidth = 100;
    public float tileHeight = 100;
    public float textureSize = 1024;
    public int number;

    private float atlasDivW;
    private float atlasDivH;
    private float tileWPercent;
    private float tileHPercent;
    private float startTime;

    public virtual void Start()
    {
        atlasDivW = textureSize / tileWidth;
        atlasDivH = textureSize / tileHeight;
        tileWPercent = tileWidth / textureSize;
        tileHPercent = tileHeight / textureSize;
        UpdateNumbers(number);
    }

    public virtual void UpdateNumbers(int number)
    {
        Mesh mesh = ((GetComponent(typeof(MeshFilter)) as MeshFilter)).mesh;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uvs = new Vector2[vertices.Length];
        int i = 0;
        // Writes only four UVs, x outer and y inner, so the mesh needs at least four vertices.
        for(int x = 0; x < 2; x++)
        {
            for(int y = 0; y < 2; y++)
            {
                float u = 0;
                float v = 0;
                // With 1024/100, ten whole tiles fit per row; number 13 gives column 3 and row 1,
                // so u starts near 0.293.
                u = ((number % Mathf.Floor(atlasDivW)) * tileWPercent) + (tileWPercent * x);
                v = (1-((Mathf.Floor(number / Mathf.Floor(atlasDivW)) * tileHPercent) + (tileHPercent * y)));
                uvs[i] = new Vector2(u, v);
                i++;
            }
        }
        mesh.uv = uvs;
    }
}
