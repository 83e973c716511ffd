// Stand-in for Unity's UnityEngine.Input.
namespace UnityEngine
{
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
	}
}
