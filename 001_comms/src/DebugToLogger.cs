/*
 * Writes log output where only Debug and DebugCh produce anything and every other level does
 * nothing. Debug forwards to DebugCh with a null channel. DebugCh writes to the Unity console
 * unless the session is headless.
 */
using System;
using System.Linq;
using UnityEngine;

public class DebugToLogger : Loggable
{
	public DebugToLogger() {}
	
	public void Init()
	{
		
	}
	
	public void Log(params object[] objects)
	{
	}
	
	public void Debug(params object[] objects)
	{
	    DebugCh(null, objects);
	}
	
	public void Warn(params object[] objects)
	{
		
	}
	
	public void Info(params object[] objects)
	{
		
	}
	
	public void Error(int errorCode, params object[] objects)
	{
		
	}

	public void LogCh(string channel, params object[] objects)
	{
		
	}

	public void DebugCh(string channel, params object[] objects)
	{
        if(!Session.IsHeadless)
        {
            // The last argument that is a Unity object becomes the console context, so ("hit", a,
            // 5, b) attaches b.
            var lastObject = objects.LastOrDefault(o => o is UnityEngine.Object);

            // Concatenating with an empty string turns a null argument into empty text instead of
            // throwing, and the parts are joined by single spaces.
            var msg = string.Join(" ", Array.ConvertAll(objects, o => string.Empty + o));

            // Logger.UnityLogsToLogger is cleared only for this write, and its previous value is
            // restored afterwards.
            bool orig = Logger.UnityLogsToLogger;
            Logger.UnityLogsToLogger = false;

            if (lastObject != null)
            {
                UnityEngine.Debug.Log(msg, (UnityEngine.Object)lastObject);
            }
            else
            {
                UnityEngine.Debug.Log(msg);
            }
                
            Logger.UnityLogsToLogger = orig;
        }
	}

	public void InfoCh(string channel, params object[] objects)
	{
		
	}
	
	public void WarnCh(string channel, params object[] objects)
	{
		
	}
	
	public void ErrorCh(string channel, int errorCode, params object[] objects)
	{
		
	}
}
