namespace Beltaro.NeoX.Domain.Abstraction.Models.Enum;

/// <summary>
/// Kind of document an invoice item is related to (LX_DOCTO_RELACIONADO), with the codes the
/// incoming-invoice import writes: 11 for returns and complements, 12 for a returned sale.
/// </summary>
public enum TipoDocumentoRelacionado
{
    Devolucao = 11,
    Venda = 12
}
