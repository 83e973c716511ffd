// Stand-in for Unity's UnityEngine.Vector3.
namespace UnityEngine
{
	/// <summary>
	/// Equality here is exact, unlike Unity's ==, which allows tiny differences.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}
}
