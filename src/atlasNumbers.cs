/*
 * Remaps the mesh UVs so it shows one horizontal strip of a vertically stacked texture atlas,
 * chosen by number; Start applies the inspector value.
 */
using UnityEngine;

[System.Serializable]
public class atlasNumbers : MonoBehaviour 
{
public int number = 0;
public float atlasDiv = 4;

void Start () 
{
		UpdateNumbers(number);
}

public void UpdateNumbers (int number) 
	{
		MeshFilter filter = GetComponent(typeof(MeshFilter)) as MeshFilter;
		Mesh mesh = filter.mesh;
		Vector3[] vertices = mesh.vertices;
		Vector2[] uvs = new Vector2[vertices.Length];
		for (var i = 0; i < uvs.Length; i++) {
			float x = vertices[i].x+0.5f;
			// With atlasDiv 4, strip 0 maps local z -0.5..0.5 to v 0.75..1, and strip 1 maps it to
			// 0.5..0.75.
			float y = 1-1/atlasDiv + ((vertices[i].z+0.5f) / atlasDiv - number / atlasDiv);
			uvs[i] = new Vector2(x, y);
		}
		mesh.uv = uvs;
	}
	
}
