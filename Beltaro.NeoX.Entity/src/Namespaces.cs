// Namespaces that other parts name in using directives but take no member from. A namespace exists
// only while it holds a type, so each holds one internal marker; nothing outside this assembly
// can see or use it.

namespace Beltaro.NeoX.Entity.Common
{
    internal static class NamespaceMarker { }
}
