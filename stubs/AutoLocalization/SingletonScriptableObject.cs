// Stand-in for the AutoLocalization runtime's SingletonScriptableObject: one instance, made on
// first use.
namespace AutoLocalization
{
	public class SingletonScriptableObject<T> : UnityEngine.ScriptableObject where T : UnityEngine.ScriptableObject, new()
	{
		static T s_Entity;

		public static T Entity => s_Entity ?? (s_Entity = new T());
	}
}
