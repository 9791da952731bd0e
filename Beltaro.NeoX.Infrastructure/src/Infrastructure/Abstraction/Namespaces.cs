// Namespaces that other parts name in using directives but take no member from. A namespace exists
// only while it holds a type, so each holds one internal marker; nothing outside this assembly
// can see or use it.

namespace Beltaro.NeoX.Infrastructure.Abstraction.BackOffice
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.CfgParametrizacao
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.DbContexts
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.Extension
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.Persistence.EntityFrameworkCore
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.Queries
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.Repositories
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Infrastructure.Abstraction.Repositories.BaseRepository
{
    internal static class NamespaceMarker { }
}
