// Stand-in for the engine's own loop, which the host and the tests drive: the scene's objects,
// one frame at a time (Awake, Start, FixedUpdate, the frame's input and physics events, Update,
// coroutines, then the scene load asked for during the frame). Script methods are found by name,
// whatever their access, and an exception in one is reported and the frame goes on, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public int frame;
			public double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static float deltaTime = 0.02f;
		public static double time;
		public static int frameCount;
		public static string sceneName = "";
		public static string pendingScene;
		/// <summary>What the scripts threw, in order, as the engine's console would list it.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		/// <summary>Told the name of each scene loaded.</summary>
		public static event Action<string> SceneLoaded;

		/// <summary>A fresh engine: no objects, no routines, time 0, the save read from prefsPath.</summary>
		public static void Reset(string prefsPath)
		{
			objects.Clear();
			routines.Clear();
			errors.Clear();
			Input.held.Clear();
			Input.pressed.Clear();
			Input.click = false;
			time = 0;
			frameCount = 0;
			sceneName = "";
			pendingScene = null;
			Application.quitting = false;
			PlayerPrefs.Load(prefsPath);
		}

		/// <summary>Every live object, in the order made: the scene's and the prefabs.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Empties the scene and makes name the active scene.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject g in objects.ToList())
				g.destroyed = true;
			objects.Clear();
			routines.Clear();
			pendingScene = null;
			sceneName = name;
			SceneLoaded?.Invoke(name);
		}

		/// <summary>One frame; events, if given, stand for the frame's input and physics events.</summary>
		public static void Frame(Action events = null)
		{
			frameCount++;
			time = frameCount * (double)deltaTime;
			foreach (MonoBehaviour m in Behaviours())
			{
				if (!m.awoken && m.gameObject.activeInHierarchy && !m.destroyed)
				{
					m.awoken = true;
					Call(m, "Awake");
				}
			}
			foreach (MonoBehaviour m in Behaviours())
			{
				if (m.awoken && !m.started && Running(m))
				{
					m.started = true;
					Call(m, "Start");
				}
			}
			foreach (MonoBehaviour m in Behaviours())
				if (m.started && Running(m))
					Call(m, "FixedUpdate");
			events?.Invoke();
			foreach (MonoBehaviour m in Behaviours())
				if (m.started && Running(m))
					Call(m, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (!Alive(r.owner))
					routines.Remove(r);
				else if (r.wait is WWW www)
				{
					www.Wait();
					Step(r);
				}
				else if (r.wait is WaitForSeconds ? time >= r.resumeAt - 1e-6 : frameCount > r.frame)
					Step(r);
			}
			Input.pressed.Clear();
			if (pendingScene != null)
				LoadScene(pendingScene);
		}

		/// <summary>Runs frames for that many seconds of game time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / deltaTime);
			for (int i = 0; i < frames && !Application.quitting; i++)
				Frame();
		}

		/// <summary>Calls the method of that name on each of the object's scripts that has one.</summary>
		public static void Send(GameObject target, string method, params object[] args)
		{
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList())
				Call(m, method, args);
		}

		/// <summary>A click on the object: OnMouseDown, and OnMouseOver with the button down, for one frame.</summary>
		public static void Click(GameObject target)
		{
			Frame(() =>
			{
				Input.click = true;
				Point(target, "OnMouseDown", "OnMouseOver");
			});
			Input.click = false;
		}

		public static void Hover(GameObject target) => Frame(() => Point(target, "OnMouseOver"));

		public static void Leave(GameObject target) => Frame(() => Point(target, "OnMouseExit"));

		/// <summary>
		/// Mouse events, sent only as the engine sends them: to an active object of the scene whose
		/// GUITexture or GUIText, if it has one, is enabled.
		/// </summary>
		private static void Point(GameObject target, params string[] events)
		{
			if (!target.inScene || !target.activeInHierarchy || target.components.Any(c => (c is GUITexture || c is GUIText) && !((Behaviour)c).enabled))
				return;
			foreach (string e in events)
				Send(target, e);
		}

		/// <summary>A collision of a and b (Enter, Stay or Exit), told to both objects' scripts.</summary>
		public static void Collide(GameObject a, GameObject b, string kind = "Enter") => Frame(() =>
		{
			Send(a, "OnCollision" + kind, new Collision(b));
			Send(b, "OnCollision" + kind, new Collision(a));
		});

		public static void Trigger(GameObject a, GameObject b) => Frame(() =>
		{
			Send(a, "OnTriggerEnter", b.GetComponent<Collider>());
			Send(b, "OnTriggerEnter", a.GetComponent<Collider>());
		});

		/// <summary>Holds a key while frames run for that many seconds.</summary>
		public static void Hold(KeyCode key, float seconds)
		{
			Input.held.Add(key);
			Input.pressed.Add(key);
			Run(seconds);
			Input.held.Remove(key);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
			Step(new Routine { owner = owner, body = body });

		internal static void Destroy(GameObject g)
		{
			g.destroyed = true;
			foreach (Transform child in g.transform.children.ToList())
				Destroy(child.gameObject);
			g.transform.parent = null;
			objects.Remove(g);
		}

		private static List<MonoBehaviour> Behaviours() =>
			objects.Where(g => g.inScene).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		private static bool Alive(MonoBehaviour m) => !m.destroyed && m.gameObject.inScene && m.gameObject.activeInHierarchy;

		private static bool Running(MonoBehaviour m) => m.enabled && Alive(m);

		private static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			r.frame = frameCount;
			if (r.wait is WaitForSeconds w)
				r.resumeAt = time + w.seconds;
			if (!routines.Contains(r))
				routines.Add(r);
		}

		private static void Call(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo method = Find(m.GetType(), name, args);
			if (method == null)
				return;
			object result;
			try
			{
				result = method.Invoke(m, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return;
			}
			if (result is IEnumerator routine)
				StartCoroutine(m, routine);
		}

		private static MethodInfo Find(Type type, string name, object[] args)
		{
			var key = (type, name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == args.Length);
				methods[key] = found;
			}
			if (found != null && found.GetParameters().Where((p, i) => args[i] != null && !p.ParameterType.IsInstanceOfType(args[i])).Any())
				return null;
			return found;
		}

		private static void Report(Exception e)
		{
			errors.Add(e);
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}
