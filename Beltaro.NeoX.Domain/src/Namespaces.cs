// Namespaces that the domain handlers name in using directives but take no member from. A namespace
// exists only while it holds a type, so each holds one internal marker; nothing outside this
// assembly can see or use it.

namespace Beltaro.NeoX.Domain.Commons
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Models
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Ports
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Utilities
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Utils.Pix
{
    internal static class NamespaceMarker { }
}
