// Stand-in for Unity's UnityEngine.UI.Image.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color32 color { get; set; } = new Color32(255, 255, 255, 255);
	}
}
