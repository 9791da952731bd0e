// Namespaces that other parts name in using directives but take no member from. A namespace exists
// only while it holds a type, so each holds one internal marker; nothing outside this assembly
// can see or use it.

namespace Beltaro.Engine.AspNetCore.Abstraction.Extensions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.AspNetCore.Models.Request
{
    internal static class NamespaceMarker { }
}
