// Stand-in for Unity's UnityEngine.Sprite; the host makes one with a name.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
