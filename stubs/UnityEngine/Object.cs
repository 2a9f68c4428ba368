// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours.
// Written from the callers in src/ and example/; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj)
		{
			if (obj) Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Here the whole root of any object is kept; Unity only accepts a root object or a
			// component on one, and warns otherwise.
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}


		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal int lastFrame = -1;
		internal Coroutine waitingFor;
		internal bool done;
	}

	public sealed class GameObject : Object
	{
		public int layer;
		internal bool activeSelf = true;
		internal bool keepOnLoad;
		internal bool isAsset;
		internal List<Component> components = new List<Component>();


		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool active
		{
			get { return activeSelf; }
			set { activeSelf = value; }
		}


		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentTransform)
					if (!t.gameObject.activeSelf) return false;
				return true;
			}
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Awake is only queued here and runs later; Unity calls Awake inside AddComponent when
			// the object is active.
			if (c is MonoBehaviour mb) Engine.awakeQueue.Add(mb);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			// Inactive objects are collected here too; Unity's GetComponentsInChildren(Type)
			// leaves them out unless includeInactive is true.
			Collect(transform, type, found);
			return found.ToArray();
		}

		static void Collect(Transform t, Type type, List<Component> found)
		{
			found.AddRange(t.gameObject.GetComponents(type));
			foreach (Transform child in t.children) Collect(child, type, found);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }


		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) Engine.Call(mb, methodName, value);
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			bool rooted = name.StartsWith("/");
			List<string> path = new List<string>(parts);
			if (rooted) path.RemoveAt(0);
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				Transform t = go.transform;
				int i = path.Count - 1;
				while (i >= 0 && t != null && t.gameObject.name == path[i])
				{
					t = t.parentTransform;
					i--;
				}
				if (i < 0 && (!rooted || t == null)) return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public new string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal virtual void OnCopied()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}


		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
		}
	}
}
