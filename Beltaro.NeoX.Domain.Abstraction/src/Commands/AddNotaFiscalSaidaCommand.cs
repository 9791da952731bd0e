using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Outbound invoice. The XML is sent as a string, next to the originating order number.
/// </summary>
public class AddNotaFiscalSaidaCommand
{
    /// <summary>
    /// Identificador Beltaro para a Integração da Nota Fiscal de Saída
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Identificador Melravia para a Integração da Nota Fiscal de Saída, caso não tenha esse registro na base da Melravia poderá ser preenchido com o mesmo Id que 'IdBeltaro'
    /// </summary>
    public int IdMelravia { get; set; }

    /// <summary>
    /// Código do Loja que gerou a NFe de Saída
    /// </summary>
    public string CodLoja { get; set; } = default!;

    /// <summary>
    /// Informando true o documento NFe é justamente a nota fiscal espelho da NFC-e enviada para a SEFAZ e, será armazenada na base mas, não será disponibilizada na visão no folder de Notas por escapar de duplicidades
    /// </summary>
    public bool? IndicaNotaEspelho { get; set; }

    /// <summary>
    /// Origem da Nota Fiscal
    /// </summary>
    public short? LxOrigemNf { get; set; }

    /// <summary>
    /// Campo com o PVC do pedido de venda gerado por essa NFe
    /// </summary>
    public string Xml { get; set; } = default!;

    /// <summary>
    /// Identificador LX para o Pedido de Venda que gerou essa NFe, caso só possua os dados do identificador MELRAVIA antigo, poderá ser feito uma busca de registros para identificar com IdBeltaro
    /// </summary>
    public string NumeroPedido { get; set; } = default!;
}
