// Stand-in for the engine's player loop: scenes built by the host, messages, Invoke, triggers, mouse messages (no engine here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	static class Messages
	{
		static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (cache.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return cache[key] = m;
		}

		internal static bool Call(Behaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			try { m.Invoke(m.IsStatic ? null : b, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + name + "\n" + e.InnerException.StackTrace); }
			return true;
		}
	}

	public static class EngineHost
	{
		class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		class PendingDestroy { public Object obj; public float due; public bool endOfFrame; }

		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Behaviour> pendingAwake = new List<Behaviour>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool building;
		static string levelToLoad;
		static float fixedTime;
		static Collider pressed;

		/// <summary>Quit was asked for: the host ends its loop.</summary>
		public static bool QuitRequested;

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }
		internal static bool CanBuild(string name) { return scenes.ContainsKey(name); }

		/// <summary>A prefab: a GameObject kept out of the running scene (no messages, no tag search).</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name, false);
			go.prefab = true;
			return go;
		}

		/// <summary>Per Animator, the method that the clip of a trigger calls by an animation event.</summary>
		public static void AddAnimationEvent(Animator animator, string trigger, string method)
		{
			animator.events[trigger] = method;
		}

		/// <summary>Forgets every object, scene, setting and input: a new start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null)) DestroyNow(go);
			all.Clear(); pendingAwake.Clear(); invokes.Clear(); destroys.Clear(); scenes.Clear(); touching.Clear();
			levelToLoad = null; pressed = null; QuitRequested = false; fixedTime = 0f; building = false;
			Time.Reset(); Input.Reset(); PlayerPrefs.Reset(); Application.Reset(); GUI.labels.Clear();
			Screen.width = 1024; Screen.height = 768;
		}

		/// <summary>Builds a scene now, as a level load does at the end of a frame.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
				DestroyNow(go);
			Application.loadedLevelName = name;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			FlushAwake();
		}

		internal static void Register(GameObject go) { all.Add(go); }
		public static IEnumerable<GameObject> SceneObjects() { return all.Where(g => g.inScene).ToList(); }
		static IEnumerable<Behaviour> Behaviours() { return all.Where(g => g.inScene && g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToList(); }

		internal static void Introduce(GameObject go)
		{
			foreach (Transform t in Tree(go.transform))
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>()) pendingAwake.Add(b);
			if (!building) FlushAwake();
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is Behaviour) { pendingAwake.Add((Behaviour)c); if (!building) FlushAwake(); }
		}

		static IEnumerable<Transform> Tree(Transform t)
		{
			yield return t;
			foreach (Transform c in t.children.ToList()) foreach (Transform d in Tree(c)) yield return d;
		}

		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				Behaviour b = pendingAwake[0];
				pendingAwake.RemoveAt(0);
				if (b.destroyed || !b.go.inScene || !b.go.activeInHierarchy) continue;
				Wake(b);
			}
		}

		static void Wake(Behaviour b)
		{
			if (!b.awoken) { b.awoken = true; Messages.Call(b, "Awake", null); }
			if (b.enabledField && !b.destroyed && b.go.activeInHierarchy) Messages.Call(b, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Transform t in Tree(go.transform))
			{
				if (t.gameObject != go && !t.gameObject.activeSelf) continue;
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToList())
				{
					if (nowActive) { if (building) pendingAwake.Add(b); else Wake(b); }
					else if (b.awoken && b.enabledField) Messages.Call(b, "OnDisable", null);
				}
			}
		}

		internal static void ScheduleDestroy(Object obj, float due, bool endOfFrame)
		{
			destroys.Add(new PendingDestroy { obj = obj, due = due, endOfFrame = endOfFrame });
		}

		/// <summary>
		/// Only OnDisable is sent before objects are marked destroyed, and this stub sends no
		/// OnDestroy, while Unity calls OnDestroy on the MonoBehaviours of a destroyed object.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			if (go == null)
			{
				var c = obj as Component;
				if (c != null)
				{
					if (c is Behaviour && ((Behaviour)c).awoken && ((Behaviour)c).enabledField && c.go.activeInHierarchy && c.go.inScene) Messages.Call((Behaviour)c, "OnDisable", null);
					c.go.components.Remove(c);
				}
				obj.destroyed = true;
				return;
			}
			bool active = go.activeInHierarchy && go.inScene;
			foreach (Transform t in Tree(go.transform).ToList())
			{
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>())
					if (active && b.awoken && b.enabledField && t.gameObject.activeInHierarchy) Messages.Call(b, "OnDisable", null);
				foreach (Component c in t.gameObject.components) c.destroyed = true;
				t.gameObject.destroyed = true;
				all.Remove(t.gameObject);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = b, method = method, due = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour b, string method) { invokes.RemoveAll(i => i.target == (object)b && (method == null || i.method == method)); }
		internal static bool IsInvoking(MonoBehaviour b, string method) { return invokes.Any(i => i.target == (object)b && i.method == method); }

		internal static void RequestLoad(string name) { levelToLoad = name; }

		/// <summary>One frame of the player loop, dt seconds of real time.</summary>
		public static void Frame(float dt)
		{
			// smoothDeltaTime is just this frame's scaled deltaTime here, while in Unity it is
			// smoothed over several frames.
			Time.deltaTime = Time.smoothDeltaTime = dt * Time.timeScale;
			// Start runs before the first FixedUpdate and physics message, as in the engine.
			foreach (Behaviour b in Behaviours()) if (b.enabledField && !b.started && !b.destroyed && b.awoken) { b.started = true; Messages.Call(b, "Start", null); }
			if (Time.timeScale > 0f)
			{
				float end = Time.time + Time.deltaTime;
				while (fixedTime + Time.fixedDeltaTime <= end)
				{
					fixedTime += Time.fixedDeltaTime;
					Time.time = fixedTime;
					foreach (Behaviour b in Behaviours()) if (b.enabledField && !b.destroyed) Messages.Call(b, "FixedUpdate", null);
					Triggers();
				}
				Time.time = end;
			}
			MouseMessages();
			Phase("Update");
			RunInvokes();
			Phase("LateUpdate");
			GUI.labels.Clear();
			// OnGUI runs once per frame here, while Unity calls it once per GUI event, usually
			// more than once a frame for layout and repaint.
			Phase("OnGUI");
			foreach (PendingDestroy d in destroys.Where(d => d.endOfFrame || d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				LoadScene(name);
			}
		}

		static void Phase(string message)
		{
			foreach (Behaviour b in Behaviours())
				if (b.enabledField && b.started && !b.destroyed && b.go.activeInHierarchy) Messages.Call(b, message, null);
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.target.destroyed) { invokes.Remove(i); continue; }
				if (i.repeat > 0f) i.due += i.repeat; else invokes.Remove(i);
				Messages.Call(i.target, i.method, null);
			}
		}

		static IEnumerable<Collider> ActiveColliders()
		{
			return all.Where(g => g.inScene && g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
		}

		static void Triggers()
		{
			List<Collider> cols = ActiveColliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			// Any two enabled colliders on different GameObjects whose bounds overlap count as
			// touching here, with no check of isTrigger or a Rigidbody, which Unity needs before
			// it sends trigger messages.
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if (cols[i].go != cols[j].go && cols[i].bounds.Intersects(cols[j].bounds)) now.Add((cols[i], cols[j]));
			foreach (var p in touching.ToList())
				if (!now.Contains(p)) { touching.Remove(p); TriggerPair("OnTriggerExit", p.Item1, p.Item2); }
			foreach (var p in now)
			{
				if (p.Item1.destroyed || p.Item2.destroyed || !p.Item1.enabled || !p.Item2.enabled) continue;
				bool stay = touching.Contains(p);
				touching.Add(p);
				TriggerPair(stay ? "OnTriggerStay" : "OnTriggerEnter", p.Item1, p.Item2);
			}
		}

		static void TriggerPair(string message, Collider a, Collider b)
		{
			foreach (MonoBehaviour m in a.go.components.OfType<MonoBehaviour>().ToList()) if (!a.destroyed) Messages.Call(m, message, b);
			foreach (MonoBehaviour m in b.go.components.OfType<MonoBehaviour>().ToList()) if (!b.destroyed) Messages.Call(m, message, a);
		}

		internal static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			Collider found = null;
			foreach (Collider c in ActiveColliders())
			{
				if (c.go.layer == 2) continue;
				float d;
				// Hits are tested against each collider's axis-aligned bounds, not its real shape
				// as in Unity, so a ray can hit the empty corners of a sphere or a rotated box.
				if (c.bounds.IntersectRay(ray, out d) && d <= best) { best = d; found = c; }
			}
			if (found == null) return false;
			hit = new RaycastHit { collider = found, distance = best, point = ray.origin + ray.direction * best };
			return true;
		}

		static void MouseMessages()
		{
			Camera cam = Camera.main;
			Collider over = null;
			RaycastHit hit;
			if (cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity)) over = hit.collider;
			if (Input.GetMouseButtonDown(0) && over != null) { pressed = over; Send(pressed, "OnMouseDown"); }
			else if (Input.GetMouseButton(0) && pressed != null && !Input.GetMouseButtonUp(0)) Send(pressed, "OnMouseDrag");
			if (Input.GetMouseButtonUp(0) && pressed != null)
			{
				Collider p = pressed;
				pressed = null;
				Send(p, "OnMouseUp");
				if (over == p) Send(p, "OnMouseUpAsButton");
			}
		}

		static void Send(Collider c, string message)
		{
			if (c.destroyed) return;
			foreach (MonoBehaviour m in c.go.components.OfType<MonoBehaviour>().ToList())
				if (m.enabledField && c.go.activeInHierarchy) Messages.Call(m, message, null);
		}

		internal static void SetTrigger(Animator a, string trigger)
		{
			string method;
			// The method is sent at once by SendMessage, with no clip playing, while in Unity an
			// animation event fires only when the clip reaches its time.
			if (a.events.TryGetValue(trigger, out method) && a.go != null && a.go.inScene) a.go.SendMessage(method);
		}
	}
}
