// Stand-in for Unity's UnityEngine.Debug: the console is standard output. Device setting:
// UNITY_DEBUG_BUILD=1 for a debug build (default release).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static bool isDebugBuild => Environment.GetEnvironmentVariable("UNITY_DEBUG_BUILD") == "1";

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("[Error] " + message);
		}

		internal static void LogException(Exception exception)
		{
			Console.WriteLine("[Exception] " + exception);
		}
	}
}
