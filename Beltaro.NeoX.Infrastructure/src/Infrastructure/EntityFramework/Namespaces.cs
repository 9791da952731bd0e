// Namespaces that other parts name in using directives but take no member from. A namespace exists
// only while it holds a type, so each holds one internal marker; nothing outside this assembly
// can see or use it.

namespace Beltaro.NeoX.Infrastructure.EntityFramework.DTO
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Extensions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.EntityFramework.IRepository
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.EntityFramework.QueriesAdmedu
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Query
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Repositories
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Repository.EntityFramework.Abstraction
{
    internal static class NamespaceMarker { }
}
