// Namespaces that the domain handlers name in using directives but take no member from. A namespace
// exists only while it holds a type, so each holds one internal marker; nothing outside this
// assembly can see or use it.

namespace Beltaro.NeoX.Domain.Abstraction.Commands.Request
{
    /// <summary>
    /// Each marker is static, so it has no instances and no members to call. Deleting it leaves
    /// Commands.Request without a type, and every using directive naming it then fails to compile
    /// unless another assembly in the build declares a type there.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Constants
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Enum
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Exceptions
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Handlers
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Lnf.Calculos
{
    /// <summary>
    /// Lnf.Calculos here and Rules.Lnf.Calculos further down are two separate namespaces, each
    /// needing its own marker. A using directive for one does not bring in the other.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.CartaoCredito
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.CondicaoPagamento
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.ConfirmarRomaneioRecebimentoEntrada
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.ConsultaRegraPermissaoDescarga
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.CustoCmv
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.EdocRegraTributariaProdutoPfj
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Financeiro
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscal
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Nominacao.Criterios
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotaFiscalEntradaItemRelacionado
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Enumerable
{
    /// <summary>
    /// Each marker is declared inside its own namespace block, so the repeated name NamespaceMarker
    /// never clashes: the full type name differs in every block.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Pedido
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Pix
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Produto.Atributos
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Responses
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.RomaneioItemRelacionado
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.RomaneioRegraTributaria
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Sku
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Venda
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Resources
{
    /// <summary>
    /// Because the markers are internal, they add nothing to the public surface of the assembly.
    /// Other assemblies see these namespaces only where a public type also lives in them.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Rules.CscLote
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Rules.Lnf.Calculos
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Rules.Txf
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.CashBack
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Integracao
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Looks
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.Vinculacao
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.NotaFiscal
{
    internal static class NamespaceMarker { }
}

namespace Beltaro.NeoX.Domain.Abstraction.Models.GeraRomaneio
{
    /// <summary>
    /// Once a real type is added to one of these namespaces, that type keeps the namespace alive,
    /// and the marker beside it no longer matters to the using directives.
    /// </summary>
    internal static class NamespaceMarker { }
}
