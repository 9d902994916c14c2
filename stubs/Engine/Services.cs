// Stand-in for the engine's services: Debug, Application, Screen, AudioListener, Input, KeyCode,
// PlayerPrefs (saved to a file whose path is the setting PLAYERPREFS_PATH), WWW and WWWForm (real
// HTTP, through the proxy that the standard http_proxy setting names), WaitForSeconds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static bool quitting;

		/// <summary>
		/// Only sets the flag that the host loop reads; unlike Unity, nothing saves PlayerPrefs on
		/// quit, so values set without Save are lost.
		/// </summary>
		public static void Quit() => quitting = true;
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height stay 0 until SetResolution, unlike Unity, which reports the window's
		/// real size.
		/// </summary>
		public static int width;
		public static int height;
		public static bool fullScreen;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public enum KeyCode
	{
		/// <summary>
		/// Only these keys exist, numbered 0 to 7 in this order, unlike Unity, whose KeyCode has
		/// many more keys with values such as 32 for Space.
		/// </summary>
		None, Return, Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow,
	}

	/// <summary>The keys held and the click of this frame, as the host sets them.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static bool click;

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

		/// <summary>
		/// Only button 0 is ever pressed, and only in the frame of a click; unlike Unity, buttons 1
		/// and 2 never report a press.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && click;

		public static bool anyKey => held.Count > 0 || click;
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();
		private static string path;

		static PlayerPrefs() => Load(Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.json");

		/// <summary>Reads the save at that path, or starts empty where there is none.</summary>
		public static void Load(string file)
		{
			path = file;
			values = new Dictionary<string, object>();
			if (!File.Exists(file))
				return;
			var saved = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, JsonElement>>>(File.ReadAllText(file));
			foreach (var (key, v) in saved["int"])
				values[key] = v.GetInt32();
			foreach (var (key, v) in saved["float"])
				values[key] = v.GetSingle();
			foreach (var (key, v) in saved["string"])
				values[key] = v.GetString();
		}

		public static IEnumerable<KeyValuePair<string, object>> All => values.OrderBy(p => p.Key, StringComparer.Ordinal);

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void Save()
		{
			var saved = new Dictionary<string, Dictionary<string, object>>
			{
				["int"] = values.Where(p => p.Value is int).ToDictionary(p => p.Key, p => p.Value),
				["float"] = values.Where(p => p.Value is float).ToDictionary(p => p.Key, p => p.Value),
				["string"] = values.Where(p => p.Value is string).ToDictionary(p => p.Key, p => p.Value),
			};
			File.WriteAllText(path, JsonSerializer.Serialize(saved));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

		public void AddField(string fieldName, int value) => AddField(fieldName, value.ToString());
	}

	/// <summary>An HTTP request started at once: a POST of the form's fields url-encoded, else a GET.</summary>
	public class WWW
	{
		private static readonly Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
		private static readonly List<Task> started = new List<Task>();
		private readonly Task<(string text, string error)> request;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			request = Send(url, form);
			lock (started)
				started.Add(request);
		}

		public bool isDone => request.IsCompleted;

		public string text => isDone ? request.Result.text : "";

		public string error => isDone ? request.Result.error : null;

		internal void Wait() => request.Wait(TimeSpan.FromSeconds(30));

		/// <summary>Lets the requests still under way finish before the program ends.</summary>
		public static void WaitForAll()
		{
			lock (started)
				Task.WaitAll(started.ToArray(), TimeSpan.FromSeconds(30));
		}

		private static async Task<(string, string)> Send(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await Client().GetAsync(url)
					: await Client().PostAsync(url, new FormUrlEncodedContent(form.fields));
				string body = await response.Content.ReadAsStringAsync();
				return (body, response.IsSuccessStatusCode ? null : ((int)response.StatusCode).ToString());
			}
			catch (Exception e)
			{
				return ("", e.Message);
			}
		}

		private static HttpClient Client()
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? "";
			lock (clients)
			{
				if (!clients.TryGetValue(proxy, out HttpClient client))
				{
					var handler = new HttpClientHandler { UseProxy = proxy != "", Proxy = proxy != "" ? new WebProxy(proxy) : null };
					clients[proxy] = client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(20) };
				}
				return client;
			}
		}
	}
}
