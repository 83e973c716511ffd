// Stand-in for Unity's UnityEngine.Time; the player loop sets the frame's length.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
