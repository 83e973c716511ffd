// Stand-in for Unity's UnityEngine.RectTransform; every object here is a UI object and carries one.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
	}
}
