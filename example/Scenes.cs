// The host's part: builds each scene in code as its scene file would (objects, names, parents,
// colliders, inspector fields), with blank placeholder textures and silent clips.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Scenes 0, 1, 2 and 5 have builders; any other index, including 3, 4 and negatives, is logged
	/// and gets one empty object.
	/// </summary>
	public static void Build(int level)
	{
		switch (level)
		{
			case 0: Menu(); break;
			case 1: Level(); break;
			case 2: Help(); break;
			case 5: Credits(); break;
			default:
				Console.WriteLine("scene " + level + " is a cinematic that is not in this build: an empty scene stands in");
				new GameObject("Empty");
				break;
		}
	}

	/// <summary>
	/// The local position, rotation and scale are set after the parent, so they hold in the
	/// parent's space whatever reparenting changed.
	/// </summary>
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	public static Texture2D Tex(string name)
	{
		return new Texture2D(4, 4) { name = name };
	}

	public static Texture2D[] Texes(string name, int count)
	{
		Texture2D[] t = new Texture2D[count];
		// Names are the base plus the index: Texes("card", 3) gives card0, card1, card2; a count
		// of 0 gives an empty array.
		for (int i = 0; i < count; i++) t[i] = Tex(name + i);
		return t;
	}

	public static AudioClip Clip(string name, float length)
	{
		return new AudioClip(name, length);
	}

	public static Material Mat(string name)
	{
		return new Material(name);
	}

	public static Renderer Rend(GameObject go, Material m = null)
	{
		Renderer r = go.AddComponent<Renderer>();
		r.sharedMaterial = m ?? Mat(go.name);
		return r;
	}

	public static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger = false)
	{
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.size = new Vector3(x, y, z);
		b.isTrigger = trigger;
		return b;
	}

	public static MeshFilter Quad(GameObject go)
	{
		MeshFilter f = go.AddComponent<MeshFilter>();
		// Four corners of a 1 by 1 square lying flat at y 0, centred on the origin, with all UVs
		// zero.
		f.sharedMesh = new Mesh
		{
			name = "quad",
			vertices = new[] { new Vector3(-0.5f, 0, -0.5f), new Vector3(-0.5f, 0, 0.5f), new Vector3(0.5f, 0, -0.5f), new Vector3(0.5f, 0, 0.5f) },
			uv = new Vector2[4]
		};
		return f;
	}

	public static Camera Cam(GameObject go, float fov)
	{
		Camera c = go.AddComponent<Camera>();
		c.fieldOfView = fov;
		return c;
	}

	public static GameObject MusicSource(params AudioClip[] tracks)
	{
		GameObject go = new GameObject("MusicSource");
		go.AddComponent<AudioSource>();
		// The AudioSource goes on first because Music plays through the object's audio component;
		// Music.SetTrack indexes tracks by scene number.
		go.AddComponent<Music>().tracks = tracks;
		// As an asset the object leaves the scene list and its Awake is unqueued, so the engine's
		// Awake pass skips it and runs Music.Awake on copies made by Instantiate instead.
		Engine.MakeAsset(go);
		return go;
	}
}
