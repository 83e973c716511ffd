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

	public void Dispose()
	{
		Console.SetOut(m_Console);
		File.Delete(m_Prefs);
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
		for (float time = 0f; time < seconds; time += 0.02f)
		{
			PlayerLoop.RunFrame(0.02f);
		}
	}
}
