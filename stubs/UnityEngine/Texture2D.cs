// Stand-in for Unity's UnityEngine.Texture2D; Resources.Load makes one named after its file.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
