// Namespaces that the PostDataErp profiles name in using directives but take no member from. A
// namespace exists only while it holds a type, so each holds one internal marker; nothing outside
// this assembly can see or use it.

namespace Beltaro.ActiveSync.AzureFunctions.Helpers
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Infrastructure.ExceptionExtensions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Application.Helpers
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Converter.Dome
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.IGT.Vendas
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Utils
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Dependencies.HttpClient
{
    internal static class NamespaceMarker { }
}

namespace IxsalorAzureFunctionsAtualizarNeoxERP.Converter.Profiles.Dome
{
    internal static class NamespaceMarker { }
}
