// Stand-in for Unity's UnityEngine.EventSystems.IEventSystemHandler.
namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}
