// The host's part: starts a scene, runs the stand-in's frame loop, turns a player's commands into
// input, and reports what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Length of one step in seconds; at 60 steps a second, Wait turns a number of seconds into a
	/// frame count.
	/// </summary>
	public const float Frame = 1f / 60;
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;
	/// <summary>
	/// Last TextMesh text seen for each transform path, so Changes reports only texts that are new
	/// or have changed since the previous report.
	/// </summary>
	static Dictionary<string, string> texts = new Dictionary<string, string>();
	/// <summary>
	/// The GUI texture list from the last report; Changes prints a "GUI shows" line only when the
	/// new list differs from it.
	/// </summary>
	static string lastDrawn = "";
	/// <summary>
	/// Texture names drawn by GUI since the last Changes, one entry per draw; Changes removes
	/// duplicates and then empties the list.
	/// </summary>
	static List<string> shown = new List<string>();
	/// <summary>
	/// Steps run since the last Changes. While it is zero no frame has drawn anything, so Changes
	/// skips the GUI line instead of reporting "nothing".
	/// </summary>
	static int frames;
	/// <summary>
	/// Baseline for RenderSettings. Changes reports fog or ambient light only when they differ from
	/// these values, then stores the new values.
	/// </summary>
	static Color fog, ambient;
	/// <summary>
	/// Last pointer position. Release ends the touch here, and Point measures a Moved touch's delta
	/// from it.
	/// </summary>
	static Vector3 pointer;
	/// <summary>The menu is built for an iPhone, and the player's presses are touches.</summary>
	public static bool iPhone;

	/// <summary>
	/// Resets the engine and all of Host's own state, so a new run keeps no texts or drawn lists
	/// from an earlier one. The fog and ambient baseline is read before the scene loads, so a
	/// change the scene makes appears in the first report.
	/// </summary>
	public static void Start(int scene, bool touch = false)
	{
		Engine.Reset();
		iPhone = touch;
		texts.Clear();
		lastDrawn = "";
		shown.Clear();
		frames = 0;
		fog = RenderSettings.fogColor;
		ambient = RenderSettings.ambientLight;
		// Fixed 480x320 screen. ScreenPoint's bounds and the menu's camera-local layout both
		// depend on this size.
		Screen.width = 480;
		Screen.height = 320;
		// Set before LoadScene is called, together with the named resources below.
		Engine.sceneBuilder = Scenes.Build;
		Resources.registry["MusicSource"] = Scenes.MusicSource(Scenes.Clip("menu", 60), Scenes.Clip("level", 90), Scenes.Clip("help", 60),
			Scenes.Clip("cinema3", 60), Scenes.Clip("cinema4", 60), Scenes.Clip("credits", 120), Scenes.Clip("cinema6", 60));
		Resources.registry["intro"] = Scenes.Clip("intro", 12);
		Resources.registry["intro loop"] = Scenes.Clip("intro loop", 30);
		Engine.LoadScene(scene);
	}

	/// <summary>One frame; what GUI drew in it is kept for the command's report.</summary>
	static void Step()
	{
		// Advances the engine by one 1/60 s step.
		Engine.Frame(Frame);
		frames++;
		// A draw with no texture is recorded as "none". The texture test uses Unity's object truth
		// check, so a destroyed texture also counts as none.
		shown.AddRange(Engine.drawn.Select(d => d.texture ? d.texture.name : "none"));
	}

	public static void Wait(float seconds)
	{
		// Rounds to whole frames and runs at least one. For example, 0.5 s gives 30 steps, while
		// 0.001 s or any negative value gives 1.
		for (int i = Mathf.Max(1, Mathf.RoundToInt(seconds * 60)); i > 0; i--) Step();
	}

	/// <summary>
	/// On an iPhone, the press becomes a single touch in the given phase; otherwise only the mouse
	/// button is held, so input never arrives both ways at once. The mouse position is updated in
	/// both cases.
	/// </summary>
	static void Point(Vector3 at, TouchPhase phase, bool held)
	{
		// Only a Moved touch carries a delta. For example, from a pointer at (100,50) to (110,50)
		// the delta is (10,0).
		if (iPhone) Input.touches = new[] { new Touch { position = at, phase = phase, deltaPosition = phase == TouchPhase.Moved ? at - pointer : Vector3.zero } };
		Input.mousePosition = at;
		Input.mouseHeld = held && !iPhone;
		pointer = at;
	}

	/// <summary>
	/// Runs one frame with the press in place, so the scripts see the Began touch or the held
	/// button before anything else changes.
	/// </summary>
	static void Press(Vector3 at)
	{
		Point(at, TouchPhase.Began, true);
		Step();
	}

	/// <summary>
	/// Ends the touch where the pointer last was and runs one frame, so the scripts see the Ended
	/// phase.
	/// </summary>
	static void Release()
	{
		Point(pointer, TouchPhase.Ended, false);
		Step();
		// Empties the touches and runs a second frame; without this, the Ended touch would stay in
		// Input.touches for every later frame.
		Input.touches = new Touch[0];
		Step();
	}

	/// <summary>Where NAME is on screen, if it is there and nothing in front hides it.</summary>
	public static Vector3? ScreenPoint(GameObject go)
	{
		Camera cam = Camera.main;
		BoxCollider box = go.GetComponent<BoxCollider>();
		// Only objects with an enabled BoxCollider can be clicked; a missing camera also gives
		// null.
		if (cam == null || box == null || !box.enabled) return null;
		// Aims at the box's centre, not at the object's pivot.
		Vector3 p = cam.WorldToScreenPoint(box.transform.TransformPoint(box.center));
		// Null when the point is behind the camera (z of 0 or less) or outside the 480x320 screen.
		if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height) return null;
		Ray ray = cam.ScreenPointToRay(p);
		// The ray through the point must hit this object's own transform first. A hit on something
		// in front of it, or on a child's collider, gives null.
		if (!Physics.Raycast(ray.origin, ray.direction, out RaycastHit hit) || hit.transform != go.transform) return null;
		return p;
	}

	/// <summary>
	/// Matches the end of the path at a "/" boundary. "Main Camera" finds "Cam/Main Camera" but not
	/// "XMain Camera", and "Cam/Main Camera" narrows the search. Objects that are destroyed or
	/// inactive are skipped. The loop runs over a copy of the object list.
	/// </summary>
	public static IEnumerable<GameObject> Named(string name)
	{
		foreach (GameObject go in Engine.objects.ToArray())
			if (go && go.activeInHierarchy && ("/" + go.transform.path).EndsWith("/" + name))
				yield return go;
	}

	/// <summary>
	/// Prefers a match that is on screen, then any active match, and otherwise throws an
	/// ArgumentException, which Command reports as "cannot: ...". Named is run again for the
	/// fallback.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Named(name).FirstOrDefault(g => ScreenPoint(g).HasValue) ?? Named(name).FirstOrDefault()
			?? throw new ArgumentException("no object named " + name);
	}

	/// <summary>
	/// Throws when the object exists but is hidden, off screen or has no enabled box, so a click
	/// never lands somewhere else.
	/// </summary>
	static Vector3 Target(string name)
	{
		GameObject go = Find(name);
		return ScreenPoint(go) ?? throw new ArgumentException(name + " is not on screen");
	}

	public static void Click(string name)
	{
		Press(Target(name));
		Release();
	}

	public static void Tap(float x, float y)
	{
		Press(new Vector3(x, y, 0));
		Release();
	}

	/// <summary>
	/// Presses at the object, then makes six Moved frames, each a sixth of the way. For a dx of 60,
	/// the pointer goes to +10, +20 … +60, and each touch delta is 10 pixels.
	/// </summary>
	public static void Drag(string name, float dx, float dy = 0)
	{
		Vector3 start = Target(name);
		Press(start);
		for (int i = 1; i <= 6; i++)
		{
			Point(start + new Vector3(dx, dy, 0) * i / 6, TouchPhase.Moved, true);
			Step();
		}
		Release();
	}

	/// <summary>
	/// The Began frame from Press comes first; after that the touch stays Stationary through every
	/// frame of the wait.
	/// </summary>
	public static void Hold(string name, float seconds)
	{
		Press(Target(name));
		Point(pointer, TouchPhase.Stationary, true);
		Wait(seconds);
		Release();
	}

	/// <summary>
	/// With no value, reports the saved value or "is not saved". A value containing '.' is stored
	/// as a float, any other as an int, so "1" and "1.0" are stored differently. Text that is not a
	/// number throws FormatException, which Command catches.
	/// </summary>
	public static string Pref(string key, string value)
	{
		if (value == null) return key + (PlayerPrefs.values.TryGetValue(key, out object saved) ? " = " + Show(saved) : " is not saved") + "\n";
		if (value.Contains('.')) PlayerPrefs.SetFloat(key, float.Parse(value, inv));
		else PlayerPrefs.SetInt(key, int.Parse(value, inv));
		return "";
	}

	/// <summary>
	/// Takes values from the front of v: three for a Vector3, four for a Color, an enum member by
	/// name, or else one value converted with the invariant culture. Too few values throws
	/// IndexOutOfRangeException, which Command reports.
	/// </summary>
	static object Parse(Type type, string[] v)
	{
		if (type == typeof(Vector3)) return new Vector3(float.Parse(v[0], inv), float.Parse(v[1], inv), float.Parse(v[2], inv));
		if (type == typeof(Color)) return new Color(float.Parse(v[0], inv), float.Parse(v[1], inv), float.Parse(v[2], inv), float.Parse(v[3], inv));
		if (type.IsEnum) return Enum.Parse(type, v[0]);
		return Convert.ChangeType(v[0], type, inv);
	}

	/// <summary>
	/// Transform members come first; after that, the first component in GetComponents order that
	/// has a public field of that name is set. For example, "set Rock position 1.4 0 0" moves the
	/// rock.
	/// </summary>
	public static void Set(string name, string member, params string[] v)
	{
		Transform t = Find(name).transform;
		switch (member)
		{
			case "position": t.position = (Vector3)Parse(typeof(Vector3), v); return;
			case "localPosition": t.localPosition = (Vector3)Parse(typeof(Vector3), v); return;
			case "localScale": t.localScale = (Vector3)Parse(typeof(Vector3), v); return;
			case "localEulerAngles": t.localEulerAngles = (Vector3)Parse(typeof(Vector3), v); return;
		}
		foreach (Component c in t.gameObject.GetComponents(typeof(Component)))
		{
			FieldInfo f = c.GetType().GetField(member);
			if (f != null)
			{
				f.SetValue(c, Parse(f.FieldType, v));
				return;
			}
		}
		throw new ArgumentException(name + " has no field " + member);
	}

	/// <summary>SendMessage; with several arguments, the public method as the level's game play would call it.</summary>
	public static string Send(string name, string method, params string[] args)
	{
		GameObject go = Find(name);
		// Collects every method of that name on each MonoBehaviour, whether public or not. Only
		// the several-argument path below requires a public method.
		List<(Component c, MethodInfo m)> found = go.GetComponents(typeof(MonoBehaviour)).SelectMany(c => c.GetType()
			.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where(m => m.Name == method).Select(m => (c, m))).ToList();
		bool received;
		// With one argument or none, SendMessage does the work. "Received" means a method of that
		// name takes at most one parameter. The argument is tried as an int, then as a float, then
		// kept as a string: "3" becomes 3, "0.5" becomes 0.5f.
		if (args.Length <= 1)
		{
			received = found.Any(f => f.m.GetParameters().Length <= 1);
			string arg = args.FirstOrDefault();
			go.SendMessage(method, arg == null ? null : int.TryParse(arg, out int i) ? i : float.TryParse(arg, NumberStyles.Float, inv, out float f) ? f : (object)arg);
		}
		else
		{
			(Component c, MethodInfo m) call = found.FirstOrDefault(f => f.m.IsPublic && f.m.GetParameters().Sum(p => Width(p.ParameterType)) == args.Length);
			// With several arguments, the first public method whose parameter widths add up to the
			// word count is chosen. For example, (Vector3, float) needs 3 + 1 = 4 words.
			received = call.m != null;
			if (received)
			{
				List<object> values = new List<object>();
				int at = 0;
				foreach (ParameterInfo p in call.m.GetParameters())
				{
					// Each parameter parses from its own offset. With "1 2 3 0.5", the Vector3
					// takes 1 2 3, the offset moves to 3, and the float takes 0.5.
					values.Add(Parse(p.ParameterType, args.Skip(at).ToArray()));
					at += Width(p.ParameterType);
				}
				// An exception thrown inside the method comes out as a TargetInvocationException;
				// Command reports its inner message.
				call.m.Invoke(call.c, values.ToArray());
			}
		}
		// One frame runs after the call, so its effects appear in the report that follows.
		Step();
		return received ? "" : "nothing on " + name + " received " + method + "\n";
	}

	static int Width(Type type)
	{
		// How many command words a parameter of this type uses; it must match how many Parse
		// reads.
		return type == typeof(Color) ? 4 : type == typeof(Vector3) ? 3 : 1;
	}

	/// <summary>
	/// Prints the path and transform values, then details for each component. Public instance
	/// fields are listed only when declared in the same assembly as CustomizeGUI, or when the
	/// component is a TextMesh.
	/// </summary>
	public static string Inspect(string name)
	{
		GameObject go = Find(name);
		StringBuilder sb = new StringBuilder();
		Transform t = go.transform;
		sb.AppendLine(t.path + (go.activeInHierarchy ? "" : " (inactive)") + ": position " + t.position + " local " + t.localPosition + " euler " + t.localEulerAngles + " scale " + t.localScale);
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			if (c is Renderer r && r.sharedMaterial != null)
				sb.AppendLine("  material " + Describe(r.sharedMaterial) + (r.enabled ? "" : " (renderer off)"));
			if (c is MeshFilter mf && mf.sharedMesh != null) sb.AppendLine("  uv " + string.Join(" ", mf.sharedMesh.uv.Select(u => u.ToString())));
			if (c is Camera cam) sb.AppendLine("  camera rect " + cam.rect + " fieldOfView " + cam.fieldOfView);
			if (c is Animation an) sb.AppendLine("  animation " + (an.isPlaying ? "playing " + an.playing : "still"));
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.DeclaringType.Assembly == typeof(CustomizeGUI).Assembly || c is TextMesh)
					sb.AppendLine("  " + c.GetType().Name + "." + f.Name + " = " + Show(f.GetValue(c)));
		}
		// The trailing newline is removed here; Command adds exactly one.
		return sb.ToString().TrimEnd();
	}

	static string Describe(Material m)
	{
		// One line per material: name, render queue, colours, textures (a Texture2D also shows its
		// first pixel), and offsets.
		return m.name + " queue " + m.renderQueue + " colours {" + string.Join(", ", m.colors.Select(kv => kv.Key + " " + kv.Value)) + "} textures {"
			+ string.Join(", ", m.textures.Select(kv => kv.Key + " " + (kv.Value ? kv.Value.name + (kv.Value is Texture2D t ? " first pixel " + t.GetPixel(0, 0) : "") : "none"))) + "} offsets {"
			+ string.Join(", ", m.offsets.Select(kv => kv.Key + " " + kv.Value)) + "}";
	}

	static string Show(object v)
	{
		// Unity objects print by name, or "null" when destroyed, because the truth check is
		// Unity's.
		if (v is Component c) return c ? c.name : "null";
		if (v is UnityEngine.Object o) return o ? o.name : "null";
		// Arrays longer than 8 show only their element type and length, such as "Texture2D[108]";
		// shorter ones are listed item by item.
		if (v is Array a && a.Length > 8) return a.GetType().GetElementType().Name + "[" + a.Length + "]";
		if (v is Array b) return "[" + string.Join(", ", b.Cast<object>().Select(Show)) + "]";
		return v == null ? "null" : Convert.ToString(v, inv);
	}

	/// <summary>Runs one command line; returns what it printed.</summary>
	public static string Command(string line)
	{
		// Extra spaces are dropped, so words never come out empty; a blank line prints nothing.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		string extra = "";
		try
		{
			// Names may hold spaces ("Main Camera"); a name runs up to the command's own arguments.
			switch (w[0])
			{
				case "wait": Wait(float.Parse(w[1], inv)); break;
				case "click": Click(string.Join(" ", w.Skip(1))); break;
				case "drag":
					// A second number is taken only when there are more than three words and the
					// second-to-last is numeric. For "drag Main Camera 10 5", numbers is 2, the
					// name is "Main Camera", dx is 10 and dy is 5. For "drag knob 40", dx is 40
					// and dy is 0.
					int numbers = w.Length > 3 && float.TryParse(w[w.Length - 2], NumberStyles.Float, inv, out _) ? 2 : 1;
					Drag(string.Join(" ", w.Skip(1).Take(w.Length - 1 - numbers)), float.Parse(w[w.Length - numbers], inv), numbers == 2 ? float.Parse(w[w.Length - 1], inv) : 0);
					break;
				// The last word is the number of seconds; every word between it and the command
				// forms the name.
				case "hold": Hold(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w[w.Length - 1], inv)); break;
				case "tap": Tap(float.Parse(w[1], inv), float.Parse(w[2], inv)); break;
				case "pref": extra = Pref(w[1], w.Length > 2 ? w[2] : null); break;
				// Set and send read a one-word name from w[1], unlike click, drag, hold and
				// inspect.
				case "set": Set(w[1], w[2], w.Skip(3).ToArray()); break;
				case "send": extra = Send(w[1], w[2], w.Skip(3).ToArray()); break;
				case "inspect": extra = Inspect(string.Join(" ", w.Skip(1))) + "\n"; break;
				// Returns without calling Changes, so pending events stay queued for the next
				// report.
				default: return "unknown command: " + w[0] + "\n";
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException || e is TargetInvocationException)
		{
			// InnerException unwraps a failure thrown by an invoked method. This path also skips
			// Changes.
			return "cannot: " + (e.InnerException ?? e).Message + "\n";
		}
		// The command's own output comes before the report of changes.
		return extra + Changes();
	}

	/// <summary>What changed since the last call, then the clickable names on screen.</summary>
	public static string Changes()
	{
		StringBuilder sb = new StringBuilder();
		List<string> prefs = new List<string>();
		// All "pref" events are gathered into one line, "log" events are dropped, and every other
		// event prints as "key: value".
		foreach (KeyValuePair<string, string> e in Engine.events)
			if (e.Key == "pref") prefs.Add(e.Value);
			else if (e.Key != "log") sb.AppendLine(e.Key + ": " + e.Value);
		// Cleared so that each event is reported only once.
		Engine.events.Clear();
		if (prefs.Count > 0) sb.AppendLine("prefs written: " + string.Join(", ", prefs));
		// Distinct keeps the order in which each texture was first drawn.
		string drawn = string.Join(", ", shown.Distinct());
		if (frames > 0 && drawn != lastDrawn)
		{
			sb.AppendLine("GUI shows: " + (drawn == "" ? "nothing" : drawn));
			lastDrawn = drawn;
		}
		shown.Clear();
		frames = 0;
		if (RenderSettings.fogColor != fog || RenderSettings.ambientLight != ambient)
			sb.AppendLine("fog colour " + RenderSettings.fogColor + ", ambient light " + RenderSettings.ambientLight);
		fog = RenderSettings.fogColor;
		ambient = RenderSettings.ambientLight;
		// The first time a TextMesh is seen, its text is always reported; after that, only changes
		// are. Objects with the same path share one entry.
		foreach (GameObject go in Engine.objects.ToArray())
			if (go && go.GetComponent<TextMesh>() is TextMesh tm && (!texts.TryGetValue(go.transform.path, out string old) || old != tm.text))
			{
				texts[go.transform.path] = tm.text;
				// Newlines are escaped so each text stays on one report line.
				sb.AppendLine("text " + go.name + ": " + (tm.text ?? "").Replace("\n", "\\n"));
			}
		// Every report ends with this line, even when nothing is clickable.
		sb.AppendLine("on screen: " + string.Join(" ", Clickable()));
		return sb.ToString();
	}

	public static List<string> Clickable()
	{
		// Lists names, not paths, without duplicates and sorted. Click resolves each name through
		// Find.
		return Engine.objects.ToArray().Where(g => g && g.activeInHierarchy && ScreenPoint(g).HasValue).Select(g => g.name).Distinct().OrderBy(n => n).ToList();
	}
}
