// Stand-in for Unity's UnityEngine.WaitForSeconds: a coroutine resumes that many seconds of game
// time later.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}
}
