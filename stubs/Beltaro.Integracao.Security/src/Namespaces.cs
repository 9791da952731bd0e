// Stand-in for the maker's security library (outside code): namespaces of it that the handlers name.
// Namespaces that the domain handlers name in using directives but take no member from. A namespace
// exists only while it holds a type, so each holds one internal marker; nothing outside this
// assembly can see or use it.

namespace Beltaro.Integracao.Security.Abstraction.Interfaces
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Autenticacao
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Cipher
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Exceptions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.SDK.Connection
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Service
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Service.v3
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Integracao.Security.Services
{
    internal static class NamespaceMarker { }
}
