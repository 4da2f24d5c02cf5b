using System;
using System.IO;
using UnityEngine;

namespace Util
{
	public class Debug
	{
		private static string LogPath = Path.Combine(Application.persistentDataPath, "log.txt");
		public static void Log(object log)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.Log(log);
			#endif
		}
		
		public static void Log(object log, UnityEngine.Object context)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.Log(log, context);
			#endif
		}
		
		public static void LogWarning(object log)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.LogWarning(log);
			#endif
		}
		
		public static void LogWarning(object log, UnityEngine.Object context)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.LogWarning(log, context);
			#endif
		}
		
		public static void LogWarningFormat(string format, params object[] args)
		{
			#if HOLD_LOG
			UnityEngine.Debug.LogWarningFormat(format, args);
			#endif
		}
		
		public static void LogError(object log)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.LogError(log);
			#endif
		}
		
		public static void LogError(object log, UnityEngine.Object context)
		{
			#if HOLD_LOG
			FLog(Convert.ToString(log));
			UnityEngine.Debug.LogError(log, context);
			#endif
		}
		
		public static void LogException(Exception exception)
		{
			#if HOLD_LOG
			UnityEngine.Debug.LogException(exception);
			#endif
		}
		
		public static void DrawRay(Vector3 start, Vector3 dir)
		{
			#if HOLD_LOG
			UnityEngine.Debug.DrawRay(start, dir);
			#endif
		}
		
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
			#if HOLD_LOG
			UnityEngine.Debug.DrawRay(start, dir, color);
			#endif
		}
		
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
			#if HOLD_LOG
			UnityEngine.Debug.DrawLine(start, end, color);
			#endif
		}
		
		public static void FLog(string logmsg)   
		{
			#if HOLD_LOG
			StreamWriter streamWriter = new StreamWriter(LogPath);
			streamWriter.WriteLine(logmsg);
			streamWriter.Close();
			#endif
		}
		
		public static string Read()  
		{
			StreamReader reader = File.OpenText(LogPath);
			bool isEnd = reader.EndOfStream;
			string readLog = string.Empty;
			while (!isEnd)
			{
				readLog = reader.ReadLine();
				isEnd = reader.EndOfStream;
			}
			
			reader.Close();
			
			return readLog;
		}
		
	}
}
