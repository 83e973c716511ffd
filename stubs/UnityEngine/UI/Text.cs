// Stand-in for Unity's UnityEngine.UI.Text.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
