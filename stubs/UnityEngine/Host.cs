// The host side of the Unity stand-in: what the engine does around the scripts (levels, frames,
// time, input, contacts, messages, preferences). example/ and tests/ drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly List<Contact> queued = new List<Contact>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int loaded = -1;
		static int requested = -1;
		static bool building;
		static float fixedTime;

		public static bool Quit;
		public static int Vibrations;
		public static string PrefsFile;
		public static Action<string> Log = Console.WriteLine;
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<string> Gui = new List<string>();

		public static IEnumerable<GameObject> Roots
		{
			get { return roots.ToArray(); }
		}

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		class Contact
		{
			public GameObject a;
			public GameObject b;
			public bool trigger;
			public bool begin;
		}

		// Forgets every level, object, timer, preference and setting: a new start of the program.
		public static void Reset()
		{
			levels.Clear();
			Clear();
			roots.Clear();
			PlayerPrefs.values.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Application.targetFrameRate = -1;
			loaded = requested = -1;
			Quit = false;
			Vibrations = 0;
			PrefsFile = null;
			Errors.Clear();
		}

		public static void AddLevel(string name, Action build)
		{
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static int LevelIndex(string name)
		{
			return levels.FindIndex(l => l.Key == name);
		}

		internal static void Request(int level)
		{
			requested = level;
		}

		// Destroys the level that is loaded, builds the one asked for whole, then wakes and starts its
		// scripts, as Unity does before the level's first frame is drawn.
		public static void Load(int level)
		{
			foreach (GameObject go in roots.ToArray())
			{
				DestroyNow(go);
			}
			Clear();
			loaded = level;
			building = true;
			levels[level].Value();
			building = false;
			Wake();
			StartAll();
		}

		static void Clear()
		{
			scripts.Clear();
			timers.Clear();
			doomed.Clear();
			contacts.Clear();
			queued.Clear();
			pressed.Clear();
			down.Clear();
			requested = -1;
			fixedTime = 0f;
			Gui.Clear();
		}

		public static void Start(int level)
		{
			if (PrefsFile != null)
			{
				PlayerPrefs.Read(PrefsFile);
			}
			Load(level);
		}

		static float FrameLength
		{
			get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); }
		}

		// One frame; input (a button's message, say) comes in after the Start calls, as a player's would.
		public static void Frame(Action input = null)
		{
			float delta = FrameLength * Time.timeScale;
			Time.deltaTime = delta;
			Time.time += delta;
			down = pressed;
			pressed = new HashSet<KeyCode>();
			StartAll();
			if (input != null)
			{
				input();
			}
			fixedTime += delta;
			while (fixedTime >= 0.02f - 0.0001f)
			{
				fixedTime -= 0.02f;
				Time.deltaTime = 0.02f;
				Each("FixedUpdate");
				Physics();
			}
			Time.deltaTime = delta;
			Each("Update");
			foreach (Timer t in timers.ToArray())
			{
				if (t.due <= Time.time)
				{
					Step(t);
				}
			}
			StartAll();
			Gui.Clear();
			Each("OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
			{
				if (d.Value <= Time.time)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			}
			scripts.RemoveAll(s => s.destroyed);
			down.Clear();
			if (requested >= 0)
			{
				Load(requested);
			}
		}

		// Runs frames for that many seconds of the host's clock, or until the game quits.
		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 0.0001f && !Quit; t += FrameLength)
			{
				Frame();
			}
		}

		// Start for every script not started yet; scripts that came during Update start before the frame
		// is drawn, as they would before LateUpdate.
		static void StartAll()
		{
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (Alive(s) && !s.started)
				{
					s.started = true;
					Call(s, "Start");
				}
			}
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (Alive(s) && s.started)
				{
					Call(s, method);
				}
			}
		}

		internal static bool Alive(MonoBehaviour s)
		{
			return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy;
		}

		// Wakes, in creation order, every script under scope (or anywhere) whose object is active and
		// that has not woken yet.
		internal static void Wake(GameObject scope = null)
		{
			if (building)
			{
				return;
			}
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (!s.awoken && !s.destroyed && s.gameObject.activeInHierarchy && Within(s.transform, scope))
				{
					s.awoken = true;
					Call(s, "Awake");
				}
			}
		}

		static bool Within(Transform t, GameObject scope)
		{
			for (; t != null; t = t.parent)
			{
				if (scope == null || t == scope.transform)
				{
					return true;
				}
			}
			return false;
		}

		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		// Opens or closes a collision (or a trigger) between two objects; the next physics step tells both.
		public static void Touch(GameObject a, GameObject b, bool trigger, bool begin)
		{
			queued.Add(new Contact { a = a, b = b, trigger = trigger, begin = begin });
		}

		static void Physics()
		{
			contacts.RemoveAll(c => c.a == null || c.b == null);
			foreach (Contact c in contacts.ToArray())
			{
				Tell(c, "Stay");
			}
			foreach (Contact c in queued.ToArray())
			{
				queued.Remove(c);
				if (c.a == null || c.b == null)
				{
					continue;
				}
				Tell(c, c.begin ? "Enter" : "Exit");
				contacts.RemoveAll(o => o.a == c.a && o.b == c.b && o.trigger == c.trigger);
				if (c.begin && !c.trigger)
				{
					contacts.Add(c);
				}
			}
		}

		static void Tell(Contact c, string phase)
		{
			TellOne(c.a, c.b, c.trigger, phase);
			TellOne(c.b, c.a, c.trigger, phase);
		}

		static void TellOne(GameObject self, GameObject other, bool trigger, string phase)
		{
			object arg = trigger ? (object)other.GetComponent<Collider2D>() : new Collision2D(other.transform);
			self.SendMessage((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", arg);
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (Alive(s))
				{
					Call(s, "OnApplicationPause", paused);
				}
			}
		}

		public static void SavePrefs()
		{
			if (PrefsFile != null)
			{
				PlayerPrefs.Write(PrefsFile);
			}
		}

		// Calls a method of any access by name, passing the argument where it takes one; a script's
		// exception is logged and the game goes on, as in Unity.
		internal static object Call(MonoBehaviour target, string name, object arg = null)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null)
			{
				return null;
			}
			ParameterInfo[] parameters = method.GetParameters();
			if (parameters.Length > 0 && arg == null && parameters[0].ParameterType.IsValueType)
			{
				// As in Unity, a message without the value the method takes is an error, not a call.
				string missing = type.Name + "." + name + " takes a value";
				Errors.Add(missing);
				Log(missing);
				return null;
			}
			object[] args = parameters.Length == 0 ? null : new[] { Convert.ChangeType(arg, parameters[0].ParameterType) };
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				string error = e.InnerException.GetType().Name + " in " + type.Name + "." + name + ": " + e.InnerException.Message;
				Errors.Add(error);
				Log(error);
				return null;
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay)
		{
			Timer t = new Timer { owner = owner, method = method, routine = routine, due = Time.time + delay };
			timers.Add(t);
			if (routine != null)
			{
				Step(t);
			}
		}

		static void Step(Timer t)
		{
			timers.Remove(t);
			if (t.owner.destroyed || (t.routine != null && !t.owner.gameObject.activeInHierarchy))
			{
				return;
			}
			if (t.routine == null)
			{
				Call(t.owner, t.method);
				return;
			}
			if (t.routine.MoveNext())
			{
				WaitForSeconds wait = t.routine.Current as WaitForSeconds;
				t.due = Time.time + (wait == null ? 0f : wait.seconds);
				timers.Add(t);
			}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj != null)
			{
				doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
			}
		}

		static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				DestroyNow(child.gameObject);
			}
			go.transform.SetParent(null);
			roots.Remove(go);
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
		}

		// Copies the object's whole hierarchy and its components' fields; a reference into the copied
		// hierarchy points at the copy. The copy wakes at once.
		internal static GameObject Clone(GameObject original, Vector3 position)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool wasBuilding = building;
			building = true;
			GameObject copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				for (Type t = pair.Key.GetType(); pair.Key is Component && t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!f.IsNotSerialized)
						{
							f.SetValue(pair.Value, Map(f.GetValue(pair.Key), map));
						}
					}
				}
			}
			copy.transform.localPosition = position;
			building = wasBuilding;
			Wake(copy);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			if (!original.activeSelf)
			{
				copy.SetActive(false);
			}
			copy.transform.SetParent(parent);
			map[original] = copy;
			foreach (Component c in original.components)
			{
				map[c] = c is Transform ? copy.transform : copy.Add((Component)Activator.CreateInstance(c.GetType()));
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy))
			{
				return copy;
			}
			if (value is Object[] array)
			{
				Array mapped = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					mapped.SetValue(Map(array[i], map), i);
				}
				return mapped;
			}
			return value;
		}
	}
}
