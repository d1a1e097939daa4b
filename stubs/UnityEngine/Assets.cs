// A stand-in for the Unity engine, written for this game: meshes, placeholder assets and
// Resources.Load, which reads the files under the output's Resources folder.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Mesh : Object
	{
		/// <summary>
		/// The getters hand back the stored array itself, unlike Unity, which returns a copy; so
		/// writing into it changes this mesh and any Copy that shares it.
		/// </summary>
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int[] triangles { get; set; } = new int[0];
		public Color[] colors { get; set; } = new Color[0];

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
			colors = new Color[0];
		}

		/// <summary>
		/// Does nothing here; Unity recomputes the mesh's normals.
		/// </summary>
		public void RecalculateNormals() { }

		internal Mesh Copy() => new Mesh { name = name, vertices = vertices, uv = uv, triangles = triangles, colors = colors };
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public byte[] bytes { get; internal set; }
	}

	public class RenderTexture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public static class Resources
	{
		public static Object Load(string path, Type type)
		{
			string ext = type == typeof(TextAsset) ? ".txt" : type == typeof(GameObject) ? ".prefab"
				: type == typeof(Material) ? ".mat" : type == typeof(AudioClip) ? ".wav" : null;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
			if (ext == null || !File.Exists(file)) return null;
			string name = Path.GetFileName(path);
			if (type == typeof(TextAsset)) return new TextAsset { name = name, bytes = File.ReadAllBytes(file) };
			if (type == typeof(Material)) return new Material { name = name };
			if (type == typeof(AudioClip)) return new AudioClip { name = name };
			return Prefab(name, File.ReadAllLines(file));
		}

		// A placeholder prefab: one node a line, "path x y z", the path relative to the root.
		static GameObject Prefab(string name, string[] lines)
		{
			var root = Node(name, null);
			root.AddComponent(typeof(Animation));
			foreach (var line in lines)
			{
				var f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0) continue;
				var node = root;
				foreach (var part in f[0].Split('/')) node = node.Child(part) ?? Node(part, node);
				if (f.Length >= 4)
					node.transform.localPosition = new Vector3(Num(f[1]), Num(f[2]), Num(f[3]));
			}
			return root;
		}

		static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		static GameObject Node(string name, GameObject parent)
		{
			var go = new GameObject(name, false);
			go.AddComponent(typeof(MeshFilter));
			go.AddComponent(typeof(Renderer));
			go.transform.AttachTo(parent?.transform);
			return go;
		}
	}
}
