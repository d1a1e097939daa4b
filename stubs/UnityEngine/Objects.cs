// A stand-in for the Unity engine, written for this game: objects, components, the scene's
// hierarchy of game objects and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
			{
				var copy = go.Copy(null);
				copy.name = go.name + "(Clone)";
				return copy;
			}
			// Anything but a GameObject comes back as the same object, unlike Unity, which makes a
			// clone.
			return original;
		}

		public static void DestroyImmediate(Object obj)
		{
			// Only GameObjects are removed, and only from the scene list; a component passed in is
			// ignored, while Unity destroys it.
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				foreach (var each in go.Hierarchy()) Engine.objects.Remove(each);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (target is GameObject go) go.kept = true;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public AudioSource audio => owner.GetComponent(typeof(AudioSource)) as AudioSource;
		public Component GetComponent(Type type) => owner.GetComponent(type);
		internal virtual Component CopyFor(GameObject go)
		{
			var copy = (Component)MemberwiseClone();
			copy.owner = go;
			return copy;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; } = new Mesh();
		internal override Component CopyFor(GameObject go)
		{
			var copy = (MeshFilter)base.CopyFor(go);
			copy.mesh = mesh.Copy();
			return copy;
		}
	}

	public class Collider : Component
	{
	}

	public class MeshCollider : Collider
	{
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		internal readonly List<Transform> children = new List<Transform>();
		internal bool kept;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			if (inScene) Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
		public Animation animation => GetComponent(typeof(Animation)) as Animation;

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component AddComponent(string className) =>
			AddComponent(typeof(Component).Assembly.GetType("UnityEngine." + className, true));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			return c;
		}

		internal IEnumerable<Component> Components => components;

		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (var child in children.ToArray())
				foreach (var each in child.gameObject.Hierarchy()) yield return each;
		}

		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(name, parent == null || Engine.objects.Contains(parent.gameObject));
			copy.components.Clear();
			foreach (var c in components) copy.components.Add(c.CopyFor(copy));
			copy.transform.AttachTo(parent);
			foreach (var child in children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal GameObject Child(string childName) =>
			children.Find(t => t.gameObject.name == childName)?.gameObject;

		public static GameObject Find(string path)
		{
			var parts = path.Split('/');
			foreach (var go in Engine.objects)
			{
				if (go.name != parts[0]) continue;
				var found = go;
				for (int i = 1; i < parts.Length && found != null; i++) found = found.Child(parts[i]);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal Vector3 localPosition { get; set; }
		internal Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		internal override Component CopyFor(GameObject go)
		{
			var copy = (Transform)base.CopyFor(go);
			copy.parentTransform = null;
			return copy;
		}

		internal Vector3 lossyScale =>
			parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		// Hangs this transform under another (or none), keeping its local values, as a copy's or a prefab's nodes.
		internal void AttachTo(Transform parent)
		{
			parentTransform = parent;
			parent?.gameObject.children.Add(this);
		}

		public Transform parent
		{
			get => parentTransform;
			// Keeps world position and rotation but leaves localScale alone; Unity's parent setter
			// also adjusts localScale to keep the world scale.
			set
			{
				var p = position;
				var r = rotation;
				parentTransform?.gameObject.children.Remove(this);
				AttachTo(value);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition
				: parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				var s = parentTransform.lossyScale;
				var v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
			}
		}

		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public void LookAt(Vector3 worldPosition) =>
			rotation = Quaternion.LookRotation(worldPosition - position, new Vector3(0, 1, 0));
	}
}
