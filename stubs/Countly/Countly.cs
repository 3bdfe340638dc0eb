// Stand-in for Assets.Scripts.Main.Development.Countly (Countly SDK): records the session, events, logs and crash reports in memory and contacts nothing.
using System.Collections.Generic;
using System.Threading.Tasks;
using Assets.Scripts.Enums;
using Assets.Scripts.Models;
using UnityEngine;

namespace Assets.Scripts.Main.Development
{
	public static class Countly
	{
		public class EventRecord
		{
			public string Key;
			public Dictionary<string, object> Segmentation;
		}

		public class LogRecord
		{
			public string Message;
			public string StackTrace;
			public LogType Type;
		}

		public static string ServerUrl { get; private set; }
		public static string AppKey { get; private set; }
		public static CountlyConfigModel Config { get; private set; }
		public static SessionState Session { get; private set; }
		public static int SessionExtends { get; private set; }
		public static readonly List<EventRecord> Events = new List<EventRecord>();
		public static readonly List<LogRecord> Logs = new List<LogRecord>();
		public static readonly List<LogRecord> CrashReports = new List<LogRecord>();

		public static void Begin(string serverUrl, string appKey)
		{
			ServerUrl = serverUrl;
			AppKey = appKey;
		}

		public static Task SetDefaults(CountlyConfigModel config)
		{
			Config = config;
			return Task.CompletedTask;
		}

		/// <summary>
		/// Each Async call here is finished before it returns, by giving Task.CompletedTask,
		/// whereas the SDK's session and event calls send requests to the server and may wait on
		/// them.
		/// </summary>
		public static Task BeginSessionAsync()
		{
			Session = SessionState.Begun;
			SessionExtends = 0;
			return Task.CompletedTask;
		}

		public static Task ExtendSessionAsync()
		{
			SessionExtends++;
			return Task.CompletedTask;
		}

		public static Task EndSessionAsync()
		{
			Session = SessionState.Ended;
			return Task.CompletedTask;
		}

		public static Task RecordEventAsync(string key)
		{
			return RecordEventAsync(key, null);
		}

		public static Task RecordEventAsync(string key, Dictionary<string, object> segmentation)
		{
			Events.Add(new EventRecord { Key = key, Segmentation = segmentation });
			return Task.CompletedTask;
		}

		// Every forwarded log line is kept as a breadcrumb, the newest ones up to the configured count.
		public static void LogCallback(string condition, string stackTrace, LogType type)
		{
			Logs.Add(new LogRecord { Message = condition, StackTrace = stackTrace, Type = type });
			int limit = Config != null ? Config.totalBreadcrumbsAllowed : 100;
			if (Logs.Count > limit)
				Logs.RemoveRange(0, Logs.Count - limit);
		}

		public static Task SendCrashReportAsync(string message, string stackTrace, LogType type)
		{
			CrashReports.Add(new LogRecord { Message = message, StackTrace = stackTrace, Type = type });
			return Task.CompletedTask;
		}
	}
}
