// Stand-in for the Android native share plug-in: the share intent is printed instead of opened.
using System;
using UnityEngine;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageName)
	{
		Console.WriteLine("[Share] " + caption + ": " + message + " (image: " + (texture == null ? "none" : texture.name) + ")");
	}
}
