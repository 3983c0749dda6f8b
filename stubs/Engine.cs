// Stand-in for the Unity 4.6 player's runtime: it keeps the world of objects, loads the levels the host
// registers, and runs frames as the engine does (Awake and Main, Start, physics triggers, Update, Invoke and
// coroutines, LateUpdate, OnPostRender, OnGUI, end-of-frame Destroy and level loading). Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame lasts a fixed 0.05 s of game time, scaled by timeScale, unlike Unity, whose
		/// deltaTime follows the real frame rate.
		/// </summary>
		public const float FrameTime = 0.05f;

		internal static List<GameObject> world = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly List<string> log = new List<string>();
		static List<string> screen = new List<string>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		internal static bool quitting;
		static string pendingLevel;

		internal static float time, deltaTime, timeScale = 1, realTime;
		internal static int frame;
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), wasHeld = new HashSet<KeyCode>();

		public static string GameFolder { get; private set; }
		// the player closes at the end of the frame in which Application.Quit was called
		public static bool QuitRequested { get; private set; }
		public static IEnumerable<GameObject> Objects { get { return world.ToArray(); } }
		public static IEnumerable<string> Screen { get { return screen.ToArray(); } }

		class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		class Coroutine { public MonoBehaviour owner; public IEnumerator routine; public object wait; public float until; public int frame; }

		public static void RegisterLevel(string name, Action build) { levels[name] = build; }

		// a new run of the game: an empty world, time 0, the seeded generator, the prefs of this game folder
		public static void Reset(string gameFolder)
		{
			world = new List<GameObject>();
			toDestroy.Clear(); log.Clear(); screen.Clear();
			invokes = new List<Invocation>(); coroutines = new List<Coroutine>(); touching.Clear();
			time = deltaTime = realTime = 0; timeScale = 1; frame = 0;
			held.Clear(); wasHeld.Clear();
			pendingLevel = null; QuitRequested = quitting = false;
			GameFolder = gameFolder;
			PlayerPrefs.Load();
			// The generator gets the same seed on every Reset, so runs repeat exactly, unlike
			// Unity, which seeds it differently on each launch.
			Random.Seed(1000);
		}

		public static List<string> TakeLog() { List<string> l = new List<string>(log); log.Clear(); return l; }
		internal static void Log(string line) { log.Add(line); }

		public static void SetKeys(IEnumerable<KeyCode> keys) { held = new HashSet<KeyCode>(keys); }

		internal static void Register(GameObject go) { go.inWorld = true; world.Add(go); }

		// a prefab is kept out of the world: not found, not run
		public static void MakePrefab(GameObject go)
		{
			foreach (GameObject g in Subtree(go)) { g.inWorld = false; world.Remove(g); }
		}

		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> all = new List<GameObject> { go };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform child in all[i].transform.children) all.Add(child.gameObject);
			return all;
		}

		// --- loading ---
		internal static void RequestLevel(string name) { pendingLevel = name; }

		public static void LoadLevel(string name)
		{
			// Every object in the world is destroyed, unlike Unity, which keeps objects marked
			// DontDestroyOnLoad across a level load.
			foreach (GameObject go in world.ToArray()) DestroyNow(go);
			world = new List<GameObject>();
			invokes = new List<Invocation>(); coroutines = new List<Coroutine>(); touching.Clear();
			Log("level " + name);
			building = true;
			try { levels[name](); }
			finally { building = false; }
			foreach (GameObject go in world.ToArray()) if (go.activeInHierarchy) Wake(go);
		}

		// Unity's serializer: null arrays become empty ones, null strings "", null GUIStyles a new named style
		internal static void Serialize(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null || f.IsInitOnly) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
			}
		}

		internal static void Added(Component c)
		{
			if (!building && c.gameObject.inWorld && c.gameObject.activeInHierarchy) Awaken(c);
		}

		internal static void Activated(GameObject go)
		{
			if (building || !go.inWorld || !go.activeInHierarchy) return;
			foreach (GameObject g in Subtree(go)) if (g.activeInHierarchy) Wake(g);
		}

		static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) if (!c.awoken && !c.destroyed) Awaken(c);
		}

		static void Awaken(Component c)
		{
			c.awoken = true;
			Call(c, "Awake");
			Call(c, "Main");
			if (c is AudioSource a && a.playOnAwake) a.Play();
		}

		// --- messages ---
		static MethodInfo Method(Type t, string name)
		{
			if (!methods.TryGetValue((t, name), out MethodInfo m))
			{
				m = null;
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod) { m = mi; break; }
				methods[(t, name)] = m;
			}
			return m;
		}

		static void Call(Component c, string name, object arg = null)
		{
			MethodInfo m = c is MonoBehaviour ? Method(c.GetType(), name) : null;
			if (m == null) return;
			object result;
			try { result = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
		}

		static bool Runs(Component c) { return c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.started && mb.gameObject.activeInHierarchy; }

		// a message to the enabled scripts of an active object
		internal static void Send(GameObject go, string name, object arg = null)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled) Call(c, name, arg);
		}

		static void Broadcast(string name)
		{
			foreach (GameObject go in world.ToArray())
				foreach (Component c in go.components.ToArray())
					if (Runs(c)) Call(c, name);
		}

		// --- Invoke and coroutines ---
		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, due = time + delay, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour target) { invokes.RemoveAll(inv => inv.target == target); }

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
		}

		static void Step(Coroutine co)
		{
			if (!co.routine.MoveNext()) { coroutines.Remove(co); return; }
			co.wait = co.routine.Current;
			co.frame = frame;
			if (co.wait is WaitForSeconds w) co.until = time + w.seconds;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				// Any other yielded value, a nested coroutine included, only waits one frame here,
				// unlike Unity, which waits for a yielded coroutine to finish.
				if (endOfFrame ? co.wait is WaitForEndOfFrame
					: co.wait is WaitForSeconds ? time >= co.until : !(co.wait is WaitForEndOfFrame) && co.frame < frame)
					Step(co);
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.target.destroyed) { invokes.Remove(inv); continue; }
				if (time < inv.due) continue;
				if (inv.repeat > 0) inv.due += inv.repeat; else invokes.Remove(inv);
				Call(inv.target, inv.method);
			}
		}

		// --- destroying ---
		internal static void Destroy(Object obj)
		{
			if (obj == null || toDestroy.Contains(obj)) return;
			toDestroy.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (GameObject g in Subtree(go))
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
					world.Remove(g);
				}
				Transform parent = go.transform.parentField;
				if (parent != null) parent.children.Remove(go.transform);
			}
			else
			{
				obj.destroyed = true;
				if (obj is Component c) c.gameObject.components.Remove(c);
			}
		}

		// --- Instantiate: a copy of the object with its children and components ---
		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(original, null, map, original.name + "(Clone)");
			foreach (Object o in map.Values) if (o is Component c) Relink(c, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) foreach (GameObject g in Subtree(copy)) if (g.activeInHierarchy) Wake(g);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map, string name)
		{
			GameObject go = original.transform is RectTransform ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
			go.tag = original.tag;
			go.activeSelfField = original.activeSelfField;
			map[original] = go;
			map[original.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.rotation = original.transform.rotation;
			go.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)c.Clone();
				cc.awoken = cc.started = false;
				go.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform.children.ToArray()) Copy(child.gameObject, go.transform, map, child.gameObject.name);
			return go;
		}

		static void Relink(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object copied)) f.SetValue(c, copied);
					else if (v is Object[] arr && Array.Exists(arr, e => e != null && map.ContainsKey(e)))
					{
						Object[] relinked = (Object[])arr.Clone();
						for (int i = 0; i < relinked.Length; i++)
							if (relinked[i] != null && map.TryGetValue(relinked[i], out Object e)) relinked[i] = e;
						f.SetValue(c, relinked);
					}
				}
		}

		// --- physics: box colliders, triggers, falling rigidbodies, agents ---
		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in world)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is Collider col && col.enabled && !col.destroyed) all.Add(col);
			return all;
		}

		internal static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider col in Colliders())
			{
				float t = col.Enter(start, end);
				// Only the collider of the nearest hit is filled in, unlike Unity, which also
				// gives the point, normal and distance.
				if (t > 0 && t <= 1 && t < best) { best = t; hit.collider = col; }
			}
			return hit.collider != null;
		}

		static void Physics(List<Collider> cols)
		{
			foreach (GameObject go in world.ToArray())
			{
				if (!go.activeInHierarchy || go.destroyed) continue;
				NavMeshAgent agent = go.GetComponent<NavMeshAgent>();
				if (agent != null && agent.enabled && agent.hasDestination)
				{
					Vector3 to = agent.destination - go.transform.position;
					// The agent walks straight at the destination at full speed, unlike Unity's
					// NavMeshAgent, which follows a path over the NavMesh with acceleration and
					// avoidance.
					float step = agent.speed * deltaTime;
					go.transform.position = to.magnitude <= step ? agent.destination : go.transform.position + to.normalized * step;
				}
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null && !rb.isKinematic && !rb.sleeping) Fall(rb, cols);
			}

			// A pair is found only when a collider whose object has a Rigidbody overlaps an
			// isTrigger collider, and no OnTriggerStay is sent; Unity also fires when a trigger
			// that carries the Rigidbody meets a plain collider, and sends OnTriggerStay.
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider body in cols)
			{
				if (body.gameObject.GetComponent<Rigidbody>() == null) continue;
				foreach (Collider trigger in cols)
					if (trigger.isTrigger && trigger.gameObject != body.gameObject && body.Overlaps(trigger))
						now.Add(body.id < trigger.id ? (body, trigger) : (trigger, body));
			}
			foreach ((Collider a, Collider b) in now)
				if (!touching.Contains((a, b))) Both(a, b, "OnTriggerEnter");
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
					Both(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Both(Collider a, Collider b, string message)
		{
			Send(a.gameObject, message, b);
			Send(b.gameObject, message, a);
		}

		/// <summary>
		/// Bodies only fall under gravity and stop, asleep, at the first solid collider they would
		/// enter, unlike Unity's simulation, which bounces, slides and wakes bodies.
		/// </summary>
		static void Fall(Rigidbody rb, List<Collider> cols)
		{
			Transform tr = rb.transform;
			rb.velocity = rb.velocity + new Vector3(0, -9.81f, 0) * deltaTime;
			Vector3 next = tr.position + rb.velocity * deltaTime;
			Collider own = rb.GetComponent<Collider>();
			if (own != null && !own.isTrigger)
				foreach (Collider other in cols)
					if (!other.isTrigger && other.gameObject != rb.gameObject && !own.Overlaps(other) && own.OverlapsAt(other, next))
					{
						rb.velocity = Vector3.zero;
						rb.sleeping = true;
						Send(rb.gameObject, "OnCollisionEnter", new Collision { collider = other });
						Send(other.gameObject, "OnCollisionEnter", new Collision { collider = own });
						return;
					}
			tr.position = next;
		}

		// --- the frame ---
		public static void Frame()
		{
			if (QuitRequested) return;
			frame++;
			deltaTime = FrameTime * timeScale;
			time += deltaTime;
			realTime += FrameTime;

			foreach (GameObject go in world.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken && !mb.started && mb.enabled && !mb.destroyed && go.activeInHierarchy)
					{
						mb.started = true;
						Call(mb, "Start");
					}
			Physics(Colliders());
			Broadcast("Update");
			RunInvokes();
			RunCoroutines(false);
			Broadcast("LateUpdate");
			foreach (GameObject go in world.ToArray())
				if (go.activeInHierarchy && go.camera != null && go.camera.enabled)
					foreach (Component c in go.components.ToArray()) if (Runs(c)) Call(c, "OnPostRender");
			screen = new List<string>();
			// OnGUI runs once per frame here, unlike Unity, which calls it several times a frame
			// for layout, repaint and input events.
			Broadcast("OnGUI");
			RunCoroutines(true);

			// Destruction waits until after OnGUI, so an object destroyed in Update still gets
			// LateUpdate and OnGUI, unlike Unity, which destroys before rendering; no OnDisable or
			// OnDestroy is sent either, unlike Unity.
			Object[] doomed = toDestroy.ToArray();
			toDestroy.Clear();
			foreach (Object o in doomed) DestroyNow(o);
			wasHeld = new HashSet<KeyCode>(held);
			QuitRequested = quitting;
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel(name);
			}
		}

		internal static void ShowBox(string text, GUIStyle style)
		{
			if (string.IsNullOrEmpty(text)) { if (style != null && style.name != "") screen.Add("[" + style.name + "]"); }
			else screen.Add(text);
		}

		internal static string PrefsFile { get { return Path.Combine(GameFolder ?? ".", "prefs"); } }
	}
}
