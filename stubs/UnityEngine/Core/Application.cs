// Stand-in for UnityEngine.Application, Debug and LogType (Unity engine): the data folder, quitting, and logs written to
// standard error and raised as Application.logMessageReceived.
using System;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		// The folder named by GAME_DATA_DIR, else ~/.local/share/LiveStreamCompany; made if missing.
		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "LiveStreamCompany");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}

		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }

		// OnApplicationQuit reaches the active behaviours; then the host's loop ends (EngineHost.QuitRequested).
		public static void Quit() { Engine.Quit(); }

		internal static void Raise(string condition, string stackTrace, LogType type)
		{
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogWarning(object message) { Write(message, LogType.Warning); }
		public static void LogError(object message) { Write(message, LogType.Error); }

		public static void LogException(Exception exception)
		{
			EngineHost.LastException = exception;
			Console.Error.WriteLine(exception);
			Application.Raise(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
		}

		// Nothing is drawn.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.Error.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Raise(text, "", type);
		}
	}
}
