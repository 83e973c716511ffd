// Stand-in for Unity's UnityEngine.AudioClip; the host makes one with a name.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
