using System;
using UnityEngine;

[Serializable]
public class textureAtlas : MonoBehaviour
{
    public int number = 0;
    public float atlasDiv = 4.0f;

    public virtual void Start()
    {
        UpdateNumbers(number);
    }

    public virtual void UpdateNumbers(int number)
    {
        // Reading .mesh gives this object its own mesh copy, so the new UVs change only this
        // object.
        Mesh mesh = ((GetComponent(typeof(MeshFilter)) as MeshFilter)).mesh;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uvs = new Vector2[vertices.Length];
        for(int i = 0; i < uvs.Length; i++)
        {
            float u = 0;
            float v = 0;
            // Tile 5 in a 4x4 atlas is column 1, row 1, so u spans 0.25–0.5 and v spans 0.5–0.75
            // for x and z from -0.5 to 0.5.
            u = ((vertices[i].x + 0.5f) + (number % atlasDiv))/atlasDiv;//This works for a square so replace the 0.5f
            v = ((vertices[i].z + 0.5f) - Mathf.Floor(number / atlasDiv)) / atlasDiv + (1.0f - (1.0f / atlasDiv));//by half the width or height if it's not a square
            uvs[i] = new Vector2(u, v);
        }
        mesh.uv = uvs;
    }
}
