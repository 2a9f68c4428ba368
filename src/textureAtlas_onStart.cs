using System;
using UnityEngine;

[Serializable]
public class textureAtlas_onStart : MonoBehaviour
{
    public int number = 0;
    public float atlasDiv = 4.0f;

    /// <summary>
    /// Uses the same mapping as textureAtlas but runs only once, so changing number afterwards has
    /// no effect.
    /// </summary>
    public virtual void Start()
    {
        Mesh mesh = ((GetComponent(typeof(MeshFilter)) as MeshFilter)).mesh;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uvs = new Vector2[vertices.Length];
        for(int i = 0; i < uvs.Length; i++)
        {
            float u = 0;
            float v = 0;
            u = ((vertices[i].x + 0.5f) + (number % atlasDiv))/atlasDiv;//This works for a square so replace the 0.5f
            v = ((vertices[i].z + 0.5f) - Mathf.Floor(number / atlasDiv)) / atlasDiv + (1.0f - (1.0f / atlasDiv));//by half the width or height if it's not a square
            uvs[i] = new Vector2(u, v);
        }
        mesh.uv = uvs;
    }
}
