// Stand-in for UNet (UnityEngine.Networking): the namespace the scripts import. The networking
// members join with the Wi-Fi game.
namespace UnityEngine.Networking
{
    internal static class Namespace { }
}

namespace UnityEngine.Networking.Match
{
    internal static class Namespace { }
}
