using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Inbound invoice. The document travels as a raw XML string.
/// </summary>
public class AddNotaFiscalEntradaCommand
{
    /// <summary>
    /// Identificador Beltaro para a Integração da Nota Fiscal de Entrada
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Identificador Melravia para a Integração da Nota Fiscal de Entrada, caso não tenha esse registro na base da Melravia poderá ser preenchido com o mesmo Id que 'IdBeltaro'
    /// </summary>
    public int IdMelravia { get; set; }

    /// <summary>
    /// Campo com o PVC do pedido de venda gerado por essa NFe
    /// </summary>
    public string Xml { get; set; } = default!;

    /// <summary>
    /// Identificador LX para o Pedido de Venda que gerou essa NFe, caso só possua os dados do identificador MELRAVIA antigo, poderá ser feito uma busca de registros para identificar com IdBeltaro
    /// </summary>
    public string NumeroPedido { get; set; } = default!;

    /// <summary>
    /// Código do Loja que gerou a NFe de Saída
    /// </summary>
    public string CodLoja { get; set; } = default!;
}
