using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Coupon referenced by another invoice. Normally only the id matching LxTipoNfRelacao is filled.
/// </summary>
public class AddNotaFiscalCupomReferenciadoCommand
{

    /// <summary>
    /// Data da emissão do NFC-e
    /// </summary>
    /// <example>"2019-08-30T17:38:08-03:00"</example>
    public DateTime DataEmissaoCupom { get; set; }

    /// <summary>
    /// Identificador LX para a Integração da Nota Fiscal de Saída
    /// </summary>
    public long? IdNotaSaida { get; set; }

    /// <summary>
    /// Identificador LX para a Integração da Nota Fiscal de Entrada
    /// </summary>
    public long? IdNotaEntrada { get; set; }

    /// <summary>
    /// Possui 2 Enums (entrada ou saída). Responsável por guardar o tipo da relação entre as notas, se for nota de entrada ou nota de saída
    /// </summary>
    public TipoNfRelacao LxTipoNfRelacao { get; set; }

    /// <summary>
    /// XML da nota fiscal citada pelo campo anterior
    /// </summary>
    public TEnviNFe NotaFiscal { get; set; } = default!;
}
