// Stand-in for the Unity engine (UnityEngine): rendering kept as data the host can read
// (renderers, materials, textures, meshes, text, cameras, GUI). Nothing is drawn. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}


		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
			return block;
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
				{
					Color c = colors[j * blockWidth + i];
					pixels[(y + j) * width + x + i] = new Color(Mathf.Clamp01(c.r), Mathf.Clamp01(c.g), Mathf.Clamp01(c.b), Mathf.Clamp01(c.a));
				}
		}

		/// <summary>
		/// Coordinates outside the texture throw here; Unity clamps or repeats them by the
		/// texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }

		/// <summary>The pixels set are already what is drawn.</summary>
		public void Apply() { }
	}

	public class Material : Object
	{
		public int renderQueue = 2000;
		public Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material(string name)
		{
			this.name = name;
		}

		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
			colors = new Dictionary<string, Color>(source.colors);
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : Color.white; }
		public void SetColor(string property, Color color) { colors[property] = color; }
		public Texture GetTexture(string property) { return textures.TryGetValue(property, out Texture t) ? t : null; }
		public void SetTexture(string property, Texture texture) { textures[property] = texture; }
		public Vector2 GetTextureOffset(string property) { return offsets.TryGetValue(property, out Vector2 o) ? o : Vector2.zero; }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		bool ownMaterials;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { sharedMaterials = new[] { value }; ownMaterials = false; }
		}

		public Material[] materials
		{
			get
			{
				if (!ownMaterials)
				{
					sharedMaterials = System.Array.ConvertAll(sharedMaterials, m => new Material(m) { name = m.name + " (Instance)" });
					ownMaterials = true;
				}
				return sharedMaterials;
			}
		}

		public Material material
		{
			get { return materials[0]; }
			set { sharedMaterials = new[] { value }; ownMaterials = true; }
		}

		internal override void OnCopied()
		{
			sharedMaterials = (Material[])sharedMaterials.Clone();
			ownMaterials = false;
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];

		internal Mesh Copy()
		{
			return new Mesh { name = name + " Instance", vertices = (Vector3[])vertices.Clone(), uv = (Vector2[])uv.Clone() };
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		bool ownMesh;

		public Mesh mesh
		{
			get
			{
				if (!ownMesh && sharedMesh != null)
				{
					sharedMesh = sharedMesh.Copy();
					ownMesh = true;
				}
				return sharedMesh;
			}
			set { sharedMesh = value; ownMesh = true; }
		}

		internal override void OnCopied()
		{
			ownMesh = false;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				// The camera is found by the object name Main Camera here; Unity picks the first
				// enabled camera tagged MainCamera.
				foreach (GameObject go in Engine.objects)
					if (!go.destroyed && go.name == "Main Camera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}

		float tanHalf { get { return Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float aspect { get { return pixelRect.width / pixelRect.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Rect p = pixelRect;
			float nx = (position.x - p.x) / p.width * 2 - 1, ny = (position.y - p.y) / p.height * 2 - 1;
			Vector3 local = new Vector3(nx * tanHalf * aspect, ny * tanHalf, 1);
			// The ray starts at the camera's position here; Unity's starts on the near clipping
			// plane.
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Rect p = pixelRect;
			float nx = local.x / (local.z * tanHalf * aspect), ny = local.y / (local.z * tanHalf);
			return new Vector3(p.x + (nx + 1) / 2 * p.width, p.y + (ny + 1) / 2 * p.height, local.z);
		}
	}

	public static class RenderSettings
	{
		public static Color fogColor = Color.gray;
		public static Color ambientLight = Color.gray;
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public struct Drawn
		{
			public Rect position;
			public Texture texture;
			public Color color;
		}

		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture image)
		{
			// Each call is recorded wherever it is made; Unity accepts GUI calls only from inside
			// OnGUI.
			Engine.drawn.Add(new Drawn { position = position, texture = image, color = color });
		}
	}
}
