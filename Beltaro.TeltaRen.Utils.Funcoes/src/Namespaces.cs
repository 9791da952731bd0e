// A namespace that other parts name in a using directive but take no member from. A namespace exists
// only while it holds a type, so it holds one internal marker.

namespace Beltaro.TeltaRen.Utils.Common
{
    internal static class NamespaceMarker { }
}
