// Stand-in for Unity's UnityEngine.Audio.AudioMixer: exposed parameters in decibels, each change
// printed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> m_Values = new Dictionary<string, float>();

		/// <summary>
		/// Unlike Unity, any name succeeds here, exposed or not.
		/// </summary>
		public bool SetFloat(string name, float value)
		{
			m_Values[name] = value;
			Console.WriteLine("[Mixer] " + name + " = " + value + " dB");
			return true;
		}

		public bool ClearFloat(string name)
		{
			m_Values.Remove(name);
			Console.WriteLine("[Mixer] " + name + " cleared");
			return true;
		}

		public bool GetFloat(string name, out float value)
		{
			return m_Values.TryGetValue(name, out value);
		}
	}
}
