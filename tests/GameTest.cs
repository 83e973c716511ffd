using System;
using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts on an empty player with its own PlayerPrefs file and the default device, and
/// reads what the game prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter m_Output = new StringWriter();
	readonly TextWriter m_Console = Console.Out;
	readonly string m_Prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", m_Prefs);
		foreach (string name in new[] { "UNITY_LANGUAGE", "UNITY_SCREEN", "UNITY_DEBUG_BUILD", "ADS_FAIL" })
		{
			Environment.SetEnvironmentVariable(name, null);
		}
		PlayerLoop.Reset();
		Console.SetOut(m_Output);
	}

	protected string Output => m_Output.ToString();

	/// <summary>
	/// A script's exception or a message without a receiver fails the test, though the player goes
	/// on past them as Unity does.
	/// </summary>
	public void Dispose()
	{
		Console.SetOut(m_Console);
		File.Delete(m_Prefs);
		Assert.DoesNotContain("[Exception]", Output);
		Assert.DoesNotContain("[Error]", Output);
	}

	/// <summary>
	/// An object with one script, woken only once its fields are set, as a scene load does.
	/// </summary>
	protected static T Make<T>(string tag = "Untagged", Action<T> setup = null) where T : Component, new()
	{
		var gameObject = new GameObject(typeof(T).Name) { tag = tag };
		gameObject.SetActive(false);
		T component = gameObject.AddComponent<T>();
		setup?.Invoke(component);
		gameObject.SetActive(true);
		return component;
	}

	protected static AudioMixerController MakeAudioMixerController()
	{
		return Make<AudioMixerController>("AudioMixerController", mixer =>
		{
			mixer.m_MasterMixer = new AudioMixer();
			mixer.m_AudioSource = mixer.gameObject.AddComponent<AudioSource>();
		});
	}

	protected static void Frames(float seconds)
	{
		TapLoop.Frames(seconds);
	}

	/// <summary>
	/// Loads the example's scene and runs its first second, as the example program does.
	/// </summary>
	protected static void StartGame()
	{
		SceneBuilder.Build();
		Frames(1f);
	}

	/// <summary>
	/// Lines as the example program takes them on its standard input.
	/// </summary>
	protected static void Play(params string[] lines)
	{
		foreach (string line in lines)
		{
			TapLoop.Run(line);
		}
	}

	/// <summary>
	/// An object by its path from the scene's root, active or not; null where there is none.
	/// </summary>
	protected static GameObject Find(string path)
	{
		return GameObject.Find("Scene").transform.FindChild(path)?.gameObject;
	}

	/// <summary>
	/// Whether an object is active in the hierarchy, by a path as the tap loop takes it.
	/// </summary>
	protected static bool Shown(string path)
	{
		string[] parts = path.Split('/', 2);
		GameObject found = GameObject.Find(parts[0]);
		found = parts.Length > 1 ? found?.transform.FindChild(parts[1])?.gameObject : found;
		return found != null && found.activeInHierarchy;
	}
}
