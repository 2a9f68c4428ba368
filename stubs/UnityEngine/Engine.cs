// Stand-in for the Unity engine (UnityEngine): the player loop the host drives, scene loading,
// Instantiate, and the record of what a player would see and hear. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public float at, rate;
		}

		public static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> awakeQueue = new List<MonoBehaviour>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invoke> invokes = new List<Invoke>();
		internal static int pendingLevel = -1;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Builds scene n; set by the host, called by Application.LoadLevel at the end of the frame.</summary>
		public static Action<int> sceneBuilder;
		/// <summary>What changed, in order: (kind, text). Kinds: pref, sound, load, destroy, log, error.</summary>
		public static List<KeyValuePair<string, string>> events = new List<KeyValuePair<string, string>>();
		/// <summary>The textures GUI.DrawTexture drew in the last frame.</summary>
		public static List<GUI.Drawn> drawn = new List<GUI.Drawn>();

		public static void Record(string kind, string text)
		{
			events.Add(new KeyValuePair<string, string>(kind, text));
		}

		/// <summary>Forgets every object, pref, resource and time: a fresh player.</summary>
		public static void Reset()
		{
			objects.Clear();
			awakeQueue.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			events.Clear();
			drawn.Clear();
			pendingLevel = -1;
			Resources.registry.Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Time.Reset();
			Application.loadedLevel = 0;
			RenderSettings.fogColor = Color.gray;
			RenderSettings.ambientLight = Color.gray;
		}

		/// <summary>Destroys all but the DontDestroyOnLoad objects, then has the host build scene n.</summary>
		public static void LoadScene(int level)
		{
			int count = objects.Count;
			foreach (GameObject go in objects.ToArray())
				if (!go.keepOnLoad && !go.isAsset && go.transform.parentTransform == null) DestroyNow(go, false);
			objects.RemoveAll(o => o.destroyed);
			if (count > objects.Count) Record("destroy", (count - objects.Count) + " objects of scene " + Application.loadedLevel);
			Application.loadedLevel = level;
			Record("load", "scene " + level);
			sceneBuilder?.Invoke(level);
		}

		/// <summary>Makes a host-built object a prefab: out of the scene, kept across loads, copied by Instantiate.</summary>
		public static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			objects.Remove(go);
			awakeQueue.RemoveAll(m => m.gameObject == go);
			foreach (Transform c in go.transform.children) MakeAsset(c.gameObject);
		}

		static bool Live(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && !mb.gameObject.isAsset && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && Live(mb)) list.Add(mb);
			return list;
		}

		internal static void FlushAwake()
		{
			while (awakeQueue.Count > 0)
			{
				MonoBehaviour[] batch = awakeQueue.ToArray();
				awakeQueue.Clear();
				foreach (MonoBehaviour mb in batch)
				{
					// Awake runs here even on inactive objects, where Unity waits until the object
					// becomes active.
					if (mb.destroyed || mb.awoken || mb.gameObject.isAsset) continue;
					mb.awoken = true;
					Call(mb, "Awake", null);
				}
			}
		}

		/// <summary>One frame of dt seconds: physics steps, Start, Update, coroutines, LateUpdate, OnGUI, then destruction and loads.</summary>
		public static void Frame(float dt)
		{
			FlushAwake();
			Input.BeginFrame();
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started)
				{
					mb.started = true;
					object r = Call(mb, "Start", null);
					if (r is IEnumerator e) StartCoroutine(mb, e);
				}
			float target = Time.time + dt * Time.timeScale;
			// Every owed physics step runs, with no cap like Unity's maximum allowed timestep on
			// how many steps one frame may take.
			while (Time.fixedTime + Time.fixedDeltaTime <= target + 1e-5f)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				Time.time = Time.fixedTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Behaviours()) if (mb.started) Call(mb, "FixedUpdate", null);
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.time = target;
			Time.deltaTime = dt * Time.timeScale;
			Time.frameCount++;
			foreach (MonoBehaviour mb in Behaviours()) if (mb.started) Call(mb, "Update", null);
			foreach (Invoke inv in invokes.ToArray())
				while (!inv.owner.destroyed && inv.at <= Time.time)
				{
					Call(inv.owner, inv.method, null);
					inv.at += inv.rate > 0 ? inv.rate : float.PositiveInfinity;
				}
			foreach (Coroutine co in coroutines.ToArray()) Resume(co);
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour mb in Behaviours()) if (mb.started) Call(mb, "LateUpdate", null);
			drawn.Clear();
			GUI.color = Color.white;
			// OnGUI is called once per frame, where Unity calls it for each GUI event, layout and
			// repaint at least.
			foreach (MonoBehaviour mb in Behaviours()) if (mb.started) Call(mb, "OnGUI", null);
			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			objects.RemoveAll(o => o.destroyed);
			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
		}

		static void DestroyNow(Object o, bool record = true)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform c in go.transform.children.ToArray()) DestroyNow(c.gameObject, record);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
				if (!go.isAsset && record) Record("destroy", go.transform.path);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}

		internal static object Call(MonoBehaviour mb, string name, object arg)
		{
			Type type = mb.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
				methods[(type, name)] = m;
			}
			if (m == null) return null;
			try
			{
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(mb, name, e.InnerException);
				return null;
			}
		}

		static void Report(MonoBehaviour mb, string where, Exception e)
		{
			Record("error", mb.GetType().Name + "." + where + " on " + mb.gameObject.name + ": " + e.GetType().Name + ": " + e.Message);
			Console.Error.WriteLine(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			if (co.done) return;
			if (co.owner.destroyed) { co.done = true; return; }
			if (co.lastFrame == Time.frameCount) return;
			if (co.waitingFor != null && !co.waitingFor.done) return;
			if (Time.time < co.resumeAt) return;
			Step(co);
		}

		static void Step(Coroutine co)
		{
			co.lastFrame = Time.frameCount;
			co.waitingFor = null;
			co.resumeAt = 0;
			while (co.stack.Count > 0)
			{
				IEnumerator e = co.stack.Peek();
				bool more;
				try
				{
					more = e.MoveNext();
				}
				catch (Exception ex)
				{
					Report(co.owner, "coroutine", ex);
					co.done = true;
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
				else if (y is Coroutine other) co.waitingFor = other;
				return;
			}
			co.done = true;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (Object o in map.Values) Remap(o, map);
			if (position.HasValue) copy.transform.localPosition = position.Value;
			if (rotation.HasValue) copy.transform.localRotation = rotation.Value;
			FlushAwake();
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = (GameObject)src.ShallowCopy();
			go.isAsset = false;
			go.keepOnLoad = false;
			go.components = new List<Component>();
			map[src] = go;
			objects.Add(go);
			foreach (Component c in src.components)
			{
				Component cc = (Component)c.ShallowCopy();
				cc.gameObject = go;
				if (cc is MonoBehaviour mb)
				{
					mb.awoken = mb.started = false;
					awakeQueue.Add(mb);
				}
				go.components.Add(cc);
				map[c] = cc;
			}
			Transform t = go.transform;
			t.parentTransform = null;
			t.children = new List<Transform>();
			foreach (Transform child in src.transform.children)
			{
				Transform ct = CopyTree(child.gameObject, map).transform;
				ct.parentTransform = t;
				t.children.Add(ct);
			}
			return go;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			if (o is Component c) c.OnCopied();
			for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					// Only direct Object fields and Object[] arrays are pointed at the copies;
					// references held in lists keep pointing at the original, where Unity's
					// Instantiate remaps serialized lists too.
					if (v is Object r && map.TryGetValue(r, out Object to) && !(o is Component && f.Name == "gameObject")) f.SetValue(o, to);
					else if (v is Object[] arr)
					{
						Object[] a = (Object[])arr.Clone();
						for (int i = 0; i < a.Length; i++)
							if (a[i] != null && map.TryGetValue(a[i], out Object ai)) a[i] = ai;
						f.SetValue(o, a);
					}
				}
		}
	}
}
