// Namespaces that the models and the PostDataErp profiles name in using directives but take no
// member from. A namespace exists only while it holds a type, so each holds one internal marker;
// nothing outside this assembly can see or use it.

namespace Beltaro.ActiveSync.AzureFunctions.Models.Commands.Erp
{
    /// <summary>
    /// Every marker has the name NamespaceMarker, which compiles because each sits in its own
    /// namespace; being static and empty, it cannot be instantiated and adds no members.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.ENUMValidations.ERP
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.ERP.LojaVenda
{
    /// <summary>
    /// Deleting a marker removes its namespace, and any using directive that names that namespace
    /// then fails to compile.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.ERP.NeoX
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Enums
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Erp.Views.VMI
{
    /// <summary>
    /// Namespace names are case-sensitive, so Models.Erp.Views.VMI and Models.ERP.LojaVenda lie
    /// under different parents and each needs its own marker.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.Command
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Constants
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.LnfNotaFiscalEntradaCommand
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Base
{
    /// <summary>
    /// Base, Request and Response are sibling namespaces: a marker in one does not create the
    /// others, though it does bring the parent Models.Models.ERP.Command into being.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Request
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Response
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Constant
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Messages
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.EasyY3.QueryOutput.Dome.Common
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Enums
{
    /// <summary>
    /// Distinct from Models.Enums above, which sits one level higher; each needs its own marker.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Internal
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Neo4j.Enumerator
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Igt.Dto
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Messages
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common.Constants
{
    /// <summary>
    /// Declaring a nested namespace also declares every parent, so these deep markers alone make
    /// Models.Models.NeoX.Queries and Models.Models.NeoX exist as well.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.SyncControl
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Pipe
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.SupportData
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Utils
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base
{
    /// <summary>
    /// Validations.ERP here and ENUMValidations.ERP above are unrelated trees with separate
    /// markers.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Validators
{
    /// <summary>
    /// Once a real type is added to one of these namespaces, its marker becomes redundant but still
    /// compiles alongside that type.
    /// </summary>
    internal static class NamespaceMarker { }
}
