// Namespaces that other parts name in using directives but take no member from. A namespace exists
// only while it holds a type, so each holds one internal marker; nothing outside this assembly
// can see or use it.

namespace Beltaro.Engine.Infrastructure.Abstraction.Enumerators
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.Handler.DomainNotification
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.UnitOfWork
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.Exceptions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.Model
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.Commands
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.Engine.Infrastructure.Abstraction.Domain
{
    internal static class NamespaceMarker { }
}
