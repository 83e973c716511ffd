// Stand-in for Unity's UnityEngine.AudioSource: playing prints the clip's name.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("[Sound] " + clip?.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("[Sound] stop " + clip?.name);
		}
	}
}
