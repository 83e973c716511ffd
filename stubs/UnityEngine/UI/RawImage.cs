// Stand-in for Unity's UnityEngine.UI.RawImage.
namespace UnityEngine.UI
{
	public class RawImage : Behaviour
	{
		public Texture texture { get; set; }
		public Texture mainTexture => texture;
	}
}
