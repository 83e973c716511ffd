// Stand-in for Unity's UnityEngine.ScriptableObject.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}
}
