using System;
using System.IO;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, an empty save in a temporary file, the scripts' statics at
/// their defaults, and a seeded Random. The game's web requests go to a closed port of this machine.
/// </summary>
public abstract class SceneTest : IDisposable
{
	private readonly string prefs = Path.GetTempFileName();

	protected SceneTest()
	{
		File.Delete(prefs);
		EngineLoop.Reset(prefs);
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
		UnityEngine.Random.InitState(7);
		foreach (Type type in typeof(score).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
	}

	public void Dispose() => File.Delete(prefs);

	/// <summary>Host commands, one a line.</summary>
	protected static void Run(string commands)
	{
		foreach (string line in commands.Split('\n'))
			Commands.Execute(line, TextWriter.Null);
	}

	/// <summary>A scene file beside the host, such as street.txt.</summary>
	protected static void RunFile(string name) => Run(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, name)));

	/// <summary>A scene with the toon book (book.txt), started.</summary>
	protected static void Book(string scene = "TTC_Playground") => Run($"scene {scene}\n" + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "book.txt")) + "\nrun 0.02");

	protected static GameObject Obj(string name) => Commands.Object(name);

	protected static T Get<T>(string name) where T : Component => Obj(name).GetComponent<T>();

	protected static string Text(string name) => Get<GUIText>(name).text;
}
