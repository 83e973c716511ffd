// Stand-in for Unity's UnityEngine.Screen. Device setting: UNITY_SCREEN=WIDTHxHEIGHT (default
// 1080x1920).
using System;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width => Size(0);
		public static int height => Size(1);
		public static ScreenOrientation orientation { get; set; }

		static int Size(int index)
		{
			string size = Environment.GetEnvironmentVariable("UNITY_SCREEN") ?? "1080x1920";
			return int.Parse(size.Split('x')[index]);
		}
	}
}
