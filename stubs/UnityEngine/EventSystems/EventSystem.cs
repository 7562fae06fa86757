// Stand-in for Unity's UnityEngine.EventSystems namespace; the player's click and tap commands
// take the part of the event system.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
