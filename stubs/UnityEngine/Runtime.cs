// Stand-in for the Unity engine: screen, time, stored preferences, the web page and the web
// requests of a web-player game. There is no page here: a script for it is printed as
// "page: SCRIPT". Not the real engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
		public static bool fullScreen { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080 }; } }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	// Kept in playerprefs.txt in the working folder, one "key<TAB>value" a line, so that the next
	// start reads them.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> all()
		{
			if (prefs == null)
				prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			return prefs;
		}

		public static string GetString(string key) { return all().TryGetValue(key, out string value) ? value : ""; }

		public static void SetString(string key, string value)
		{
			all()[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		internal static void clear()
		{
			prefs = new Dictionary<string, string>();
			File.Delete(file);
		}
	}

	public static class Application
	{
		public static void ExternalEval(string script) { Console.WriteLine("page: " + script); }
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
	}

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	// A real HTTP POST of the form; HttpClient takes its proxy from the http_proxy setting.
	public class WWW : IDisposable
	{
		readonly Task<string[]> request;

		public WWW(string url, WWWForm form)
		{
			request = Task.Run(() => {
				try {
					using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) }) {
						HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
						string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
						return new[] { body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase };
					}
				} catch (Exception e) {
					return new[] { "", e.Message };
				}
			});
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return isDone ? request.Result[0] : ""; } }
		public string error { get { return isDone ? request.Result[1] : null; } }
		internal void wait() { request.Wait(); }
		public void Dispose() { }
	}
}
