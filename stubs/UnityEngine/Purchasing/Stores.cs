// Stand-in for the billing library's Stores namespace, which the scripts import; nothing in it is called.
namespace Stores
{
    internal static class Namespace { }
}
