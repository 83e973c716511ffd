// Stand-in for Unity's UnityEngine.Quaternion; it keeps the Euler angles it was made from.
namespace UnityEngine
{
	public record struct Quaternion(Vector3 eulerAngles)
	{
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(x, y, z));
	}
}
