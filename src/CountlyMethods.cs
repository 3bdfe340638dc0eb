/*
 * Static wrappers around the Countly analytics SDK. init_countly starts the SDK, applies default
 * settings, opens a session and starts forwarding Unity log messages. The other methods pass
 * session and event calls straight to the SDK.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Enums;
using Assets.Scripts.Main.Development;
using Assets.Scripts.Models;

public static class CountlyMethods
{

    /// <summary>
    /// Because this is async void, callers cannot await it. OnEnable runs once StartSession
    /// returns, without waiting for the session to finish opening.
    /// </summary>
    public async static void init_countly()
    {
        Countly.Begin("https://asia-try.count.ly/", "YOUR_COUNTLY_APP_KEY");
        await Countly.SetDefaults(new CountlyConfigModel(null, false, false, false, false, 60, 1, 1000, 100, null));
        StartSession();

        OnEnable();
    }

    public async static void StartSession()
    {
        await Countly.BeginSessionAsync();
    }

    public async static void ExtendSession()
    {
        await Countly.ExtendSessionAsync();
    }

    public async static void EndSession()
    {
        await Countly.EndSessionAsync();
    }

    public async static void RecordEvent(string event_name)
    {
        await Countly.RecordEventAsync(event_name);
    }

    public async static void RecordEvent(string event_name, Dictionary<string, object> event_data)
    {
        await Countly.RecordEventAsync(event_name, event_data);
    }

    public static void OnEnable()
    {
        // Subscribes to Unity's log event so that each log message is sent on to the SDK;
        // OnDisable removes the same handler.
        Application.logMessageReceived += LogCallback;
    }

    public static void OnDisable()
    {
        Application.logMessageReceived -= LogCallback;
    }

    private static void LogCallback(string condition, string stackTrace, LogType type)
    {
        // Passes the message, stack trace and log type to the SDK unchanged.
        Countly.LogCallback(condition, stackTrace, type);
    }
}
