// Stand-in for Unity's UnityEngine.UI.Slider.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value { get; set; }
	}
}
