using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Delivers typed commands the way the engine delivers taps: "tap PATH METHOD [ARG]", "wait
/// SECONDS", "show" and "prefs"; a line starting with # is skipped.
/// </summary>
public static class TapLoop
{
	public const float FrameSeconds = 0.02f;

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		try
		{
			Run(words);
		}
		catch (FormatException)
		{
			Console.WriteLine("unknown command: " + line);
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "tap" when words.Length >= 3:
				Tap(words[1], words[2], words.Length > 3 ? Argument(words[3]) : null);
				Frames(1f);
				break;
			case "wait" when words.Length == 2:
				Frames(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "show":
				foreach (GameObject root in PlayerLoop.GetRootGameObjects())
				{
					Show(root, "");
				}
				break;
			case "prefs":
				string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
				foreach (string[] pref in (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(pref => pref.Split('\t')).OrderBy(pref => pref[0]))
				{
					Console.WriteLine(pref[0] + " = " + pref[2]);
				}
				break;
			default:
				throw new FormatException();
		}
	}

	public static void Frames(float seconds)
	{
		for (float time = 0f; time < seconds - FrameSeconds / 2; time += FrameSeconds)
		{
			PlayerLoop.RunFrame(FrameSeconds);
		}
	}

	/// <summary>
	/// PATH is an active object's name, then a child path as Transform.FindChild takes it. SetActive
	/// acts on the object itself; any other method goes by SendMessage, as a button's OnClick does.
	/// </summary>
	static void Tap(string path, string method, object argument)
	{
		string[] parts = path.Split('/', 2);
		GameObject target = GameObject.Find(parts[0]);
		if (target != null && parts.Length > 1)
		{
			target = target.transform.FindChild(parts[1])?.gameObject;
		}
		if (target == null)
		{
			Console.WriteLine("no active object " + path);
		}
		else if (method == "SetActive" && argument is bool active)
		{
			target.SetActive(active);
		}
		else if (argument == null)
		{
			target.SendMessage(method);
		}
		else
		{
			target.SendMessage(method, argument);
		}
	}

	static object Argument(string word)
	{
		if (int.TryParse(word, out int number))
		{
			return number;
		}
		if (bool.TryParse(word, out bool flag))
		{
			return flag;
		}
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The active objects as a tree, with what a player sees of them.
	/// </summary>
	static void Show(GameObject gameObject, string indent)
	{
		if (!gameObject.activeSelf)
		{
			return;
		}
		string line = indent + gameObject.name;
		Vector3 position = gameObject.transform.localPosition;
		if (position != new Vector3(0f, 0f, 0f))
		{
			line += " at (" + position.x + ", " + position.y + ")";
		}
		Image image = gameObject.GetComponent<Image>();
		if (image != null)
		{
			line += (image.sprite == null ? "" : " sprite=" + image.sprite.name)
				+ (image.color == new Color32(255, 255, 255, 255) ? "" : $" color=({image.color.r},{image.color.g},{image.color.b},{image.color.a})")
				+ (image.enabled ? "" : " (hidden)");
		}
		RawImage rawImage = gameObject.GetComponent<RawImage>();
		if (rawImage != null && rawImage.texture != null)
		{
			line += " texture=" + rawImage.texture.name;
		}
		Text text = gameObject.GetComponent<Text>();
		if (text != null)
		{
			line += " text=\"" + text.text + "\"";
		}
		Console.WriteLine(line);
		foreach (Transform child in gameObject.transform)
		{
			Show(child.gameObject, indent + "  ");
		}
	}
}
