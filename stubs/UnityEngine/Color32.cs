// Stand-in for Unity's UnityEngine.Color32.
namespace UnityEngine
{
	public record struct Color32(byte r, byte g, byte b, byte a);
}
