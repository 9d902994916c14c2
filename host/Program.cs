// The start of the game: it does the engine's part. It reads typed commands (from a file named as
// the argument, else from standard input), builds the objects a scene needs, passes the player's
// input to the scripts, runs frames and prints what the scripts show. See the README for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// With an argument, the commands are read from that file; with none, they are read
			// line by line from standard input.
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			// Each load, including one a script asks for and which only takes effect at the end of
			// a frame, prints as "scene NAME", so the output shows when the scene changed.
			EngineLoop.SceneLoaded += name => Console.WriteLine("scene " + name);
			string line;
			// The loop stops at the end of the input, or before the next read once a script has
			// called Application.Quit, which sets quitting.
			while (!Application.quitting && (line = input.ReadLine()) != null)
			{
				try
				{
					Commands.Execute(line, Console.Out);
				}
				catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException)
				{
					// Only argument, format and invalid-operation errors from a command are
					// printed as "? message", and the loop goes on; any other exception ends the
					// program.
					Console.WriteLine("? " + e.Message);
				}
			}
			// HTTP requests that scripts started may still be running, so the program waits for
			// them, up to 30 seconds in all, before it exits.
			WWW.WaitForAll();
			return 0;
		}
	}

	public static class Commands
	{
		/// <summary>
		/// Materials are kept by name for the life of the program, so every "set" that gives the
		/// same name hands out the one shared Material, even across scenes.
		/// </summary>
		private static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();

		public static void Execute(string line, TextWriter output)
		{
			List<string> words = Split(line);
			if (words.Count == 0)
				return;
			// A missing word throws ArgumentException instead of an index error, so Main reports
			// it as "?" and reads the next line.
			string Arg(int i) => i < words.Count ? words[i] : throw new ArgumentException("missing argument: " + line);
			switch (words[0])
			{
				case "scene":
					EngineLoop.LoadScene(Arg(1));
					break;
				case "new":
					New(words);
					break;
				case "set":
					int at = 1;
					// Names moves at past the object list. For "set A, B Text.text hi", the names
					// are A and B, at is 3, the member is "Text.text" and the value is "hi"; a
					// fifth word would pick the component type.
					foreach (string name in Names(words, ref at))
						Set(Object(name), Arg(at), Arg(at + 1), words.Count > at + 2 ? words[at + 2] : null);
					break;
				case "seed":
					UnityEngine.Random.InitState(int.Parse(Arg(1)));
					break;
				case "run":
					// EngineLoop.Run rounds seconds to whole frames: "run 1" at the default
					// deltaTime of 0.02 runs 50 frames.
					EngineLoop.Run(Number(Arg(1)));
					break;
				case "click":
					EngineLoop.Click(Object(Arg(1)));
					break;
				case "hover":
					EngineLoop.Hover(Object(Arg(1)));
					break;
				case "leave":
					EngineLoop.Leave(Object(Arg(1)));
					break;
				case "key":
					// An unknown key name makes Enum.Parse throw ArgumentException, which is
					// reported as "?". A known key stays held for the frames of that many seconds.
					EngineLoop.Hold(Enum.Parse<KeyCode>(Arg(1)), Number(Arg(2)));
					break;
				case "collide":
					// The kind is title-cased, so "exit" sends OnCollisionExit; with no kind,
					// OnCollisionEnter is sent.
					EngineLoop.Collide(Object(Arg(1)), Object(Arg(2)), words.Count > 3 ? CultureInfo.InvariantCulture.TextInfo.ToTitleCase(words[3]) : "Enter");
					break;
				case "trigger":
					EngineLoop.Trigger(Object(Arg(1)), Object(Arg(2)));
					break;
				case "send":
					// The target is found before the frame, so an unknown object is reported and
					// no frame runs.
					GameObject target = Object(Arg(1));
					// The extra words go as strings. EngineLoop calls a method only if it has that
					// many parameters and each one accepts a string.
					EngineLoop.Frame(() => EngineLoop.Send(target, Arg(2), words.Skip(3).Cast<object>().ToArray()));
					break;
				case "show":
					if (words.Count == 1)
						output.WriteLine($"screen {Screen.width}x{Screen.height}{(Screen.fullScreen ? " fullscreen" : "")}, volume {AudioListener.volume}, frame rate {Application.targetFrameRate}");
					// With a name, only that object is shown, even if it is inactive or a prefab.
					// With no name, a settings line comes first, then every active object of the
					// scene in the order they were made.
					foreach (GameObject g in words.Count > 1 ? new[] { Object(words[1]) } : EngineLoop.Objects.Where(g => g.inScene && g.activeInHierarchy).ToArray())
						output.WriteLine(Describe(g));
					break;
				case "prefs":
					// With a key and a value, the value is stored first, so the listing below
					// shows it; with only a key, that one pref is listed.
					if (words.Count > 2)
						SetPref(words[1], words[2]);
					foreach (var pref in PlayerPrefs.All.Where(p => words.Count == 1 || p.Key == words[1]))
						output.WriteLine(pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
					break;
				default:
					throw new ArgumentException("unknown command: " + words[0]);
			}
		}

		/// <summary>Words split on blanks; double quotes hold a name with spaces; # starts a comment.</summary>
		public static List<string> Split(string line)
		{
			var words = new List<string>();
			var word = new StringBuilder();
			// any records that a word has begun, so a quoted "" still yields an empty word, for
			// example to set an empty text.
			bool quoted = false, any = false;
			foreach (char c in line)
			{
				if (c == '"')
				{
					// The quote marks are not kept, and text on both sides joins one word: a"b c"d
					// gives "ab cd". A # inside quotes is kept.
					quoted = !quoted;
					any = true;
				}
				else if (!quoted && c == '#')
					break;
				else if (!quoted && char.IsWhiteSpace(c))
				{
					if (any)
						words.Add(word.ToString());
					word.Clear();
					any = false;
				}
				else
				{
					word.Append(c);
					any = true;
				}
			}
			if (any)
				words.Add(word.ToString());
			return words;
		}

		/// <summary>
		/// new OBJ [Type ...] [tag=T] [parent=P] [inactive] [prefab]; "new A, B, C Type" makes several.
		/// An object that exists already gets the components added.
		/// </summary>
		private static void New(List<string> words)
		{
			int i = 1;
			foreach (string name in Names(words, ref i))
			{
				// An existing object of that name in the scene or among the prefabs is reused, so
				// new can add components to it.
				GameObject g = Existing(name) ?? new GameObject(name);
				// The words after the names apply to every named object.
				foreach (string word in words.Skip(i))
				{
					if (word.StartsWith("tag="))
						g.tag = word.Substring(4);
					else if (word.StartsWith("parent="))
						g.transform.parent = Object(word.Substring(7)).transform;
					else if (word == "inactive")
						g.SetActive(false);
					else if (word == "prefab")
						g.prefab = true;
					else if (!g.Components.Any(Type(word).IsInstanceOfType))
						g.AddComponent(Type(word));
				}
			}
		}

		/// <summary>"A, B, C" from words[i] on: the names, with i moved past them.</summary>
		private static List<string> Names(List<string> words, ref int i)
		{
			var names = new List<string> { words[i].TrimEnd(',') };
			// Names are read while the word ends in a comma. For "new A, B, C Score" from i = 1,
			// the names are A, B and C, and i ends at 4, on "Score".
			while (words[i].EndsWith(",") && i + 1 < words.Count)
				names.Add(words[++i].TrimEnd(','));
			i++;
			return names;
		}

		/// <summary>
		/// set OBJ Type.field VALUE [Type]: what the scene's inspector would hold, a static field of the
		/// type too; Animator.NAME is the float parameter that the scene's animator controller holds.
		/// </summary>
		private static void Set(GameObject g, string member, string value, string componentType)
		{
			int dot = member.LastIndexOf('.');
			// The member is split at its last dot, so the type part may carry a namespace. An
			// engine component the object lacks is added blank; a missing game script gives null,
			// which the next line reports.
			Component component = g.GetComponent(Type(member.Substring(0, dot)));
			if (component == null)
				throw new ArgumentException(g.name + " has no " + member.Substring(0, dot));
			string name = member.Substring(dot + 1);
			// Static members count too, so "set X score.Jellybeans 5" sets the shared field
			// through any object that has that script.
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo field = component.GetType().GetField(name, all);
			PropertyInfo property = field == null ? component.GetType().GetProperty(name, all) : null;
			// An Animator member that is neither a field nor a property is taken as a float
			// parameter.
			if (field == null && property == null && component is Animator animator)
			{
				animator.SetFloat(name, Number(value));
				return;
			}
			Type type = field?.FieldType ?? property?.PropertyType ?? throw new ArgumentException("no member " + member);
			object v = Value(type, value, componentType);
			if (field != null)
				field.SetValue(component, v);
			else
				property.SetValue(component, v);
		}

		private static object Value(Type type, string text, string componentType)
		{
			if (type == typeof(string))
				return text;
			if (type == typeof(int))
				return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(float))
				return Number(text);
			if (type == typeof(bool))
				return bool.Parse(text);
			if (type.IsEnum)
				return Enum.Parse(type, text);
			if (type == typeof(GameObject))
				return Object(text);
			// A name seen before gives the same Material.
			if (type == typeof(Material))
				return materials.TryGetValue(text, out Material m) ? m : materials[text] = new Material { name = text };
			if (typeof(Component).IsAssignableFrom(type))
				return Object(text).GetComponent(componentType != null ? Type(componentType) : type);
			// The values are split on commas: "1,0,0" gives red, and alpha is 1 when only three
			// numbers are given.
			float[] n = text.Split(',').Select(Number).ToArray();
			if (type == typeof(Vector3))
				return new Vector3(n[0], n[1], n[2]);
			if (type == typeof(Color))
				return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f);
			throw new ArgumentException("cannot set a " + type.Name);
		}

		/// <summary>A whole number is saved as an int, another number as a float, else as a string.</summary>
		private static void SetPref(string key, string value)
		{
			// "3" is saved as an int, "0.5" as a float and "abc" as a string.
			if (int.TryParse(value, out int i))
				PlayerPrefs.SetInt(key, i);
			else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
				PlayerPrefs.SetFloat(key, f);
			else
				PlayerPrefs.SetString(key, value);
		}

		/// <summary>
		/// The invariant culture reads "0.5" the same whatever the machine's locale.
		/// </summary>
		private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

		/// <summary>An object of the scene or a prefab, active or not; "A/B" is B under A.</summary>
		public static GameObject Object(string path)
		{
			string[] parts = path.Split('/');
			GameObject g = Existing(parts[0]) ?? throw new ArgumentException("no object " + parts[0]);
			foreach (string part in parts.Skip(1))
				g = g.transform.Find(part)?.gameObject ?? throw new ArgumentException("no object " + path);
			return g;
		}

		/// <summary>
		/// Inactive objects and prefabs are found too, unlike GameObject.Find; if two share a name,
		/// the one made last wins.
		/// </summary>
		private static GameObject Existing(string name) => EngineLoop.Objects.LastOrDefault(o => o.name == name && (o.inScene || o.prefab));

		/// <summary>A type of the game's scripts or of the engine, by its name.</summary>
		public static Type Type(string name) =>
			new[] { typeof(score).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
				.FirstOrDefault(t => t.Name == name || t.FullName == name && typeof(Component).IsAssignableFrom(t))
			?? throw new ArgumentException("no type " + name);

		public static string Describe(GameObject g)
		{
			var text = new StringBuilder(g.name);
			if (g.tag != "Untagged")
				text.Append(" [" + g.tag + "]");
			if (!g.activeInHierarchy)
				text.Append(" (inactive)");
			text.Append(" at " + g.transform.position + " angles " + g.transform.eulerAngles);
			foreach (Component c in g.Components)
			{
				// The order matters: Text, GUIText, InputField and Image are Behaviours too, so
				// they must come before the plain Behaviour case.
				string state = c switch
				{
					GUIText t => $"\"{t.text}\"{On(t.enabled)}",
					TextMesh t => $"\"{t.text}\" size {t.fontSize}",
					Text t => $"\"{t.text}\" {t.color}{On(t.enabled)}",
					InputField t => $"\"{t.text}\"{On(t.enabled)}",
					Image t => t.color + On(t.enabled),
					Renderer r => r.material.name + " " + r.material.color + " layer " + r.sortingLayerName + On(r.enabled),
					Animation a => a.playing ?? "stopped",
					Rigidbody r => "velocity " + r.velocity + " turn " + r.angularVelocity,
					RectTransform r => "size " + r.sizeDelta,
					Behaviour b => On(b.enabled).Trim(),
					_ => null,
				};
				// The object's own transform is left out, and so is any component that has no
				// state to show.
				if (c != g.transform && state != null)
					text.Append(" | " + c.GetType().Name + " " + state);
			}
			// Escaped newlines keep each object on one output line.
			return text.ToString().Replace("\n", "\\n");
		}

		private static string On(bool enabled) => enabled ? " on" : " off";
	}
}
