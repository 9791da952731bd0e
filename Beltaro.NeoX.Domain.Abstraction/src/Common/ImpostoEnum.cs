namespace Beltaro.NeoX.Domain.Abstraction.Common;

/// <summary>
/// Tax ids (LcfImposto.IdImposto) that the invoice imports write for each tax of an item. The
/// numbers are the ones the outgoing-invoice import writes for the same taxes.
/// </summary>
public enum ImpostoEnum
{
    FCP_ICMS = 9,
    ICMS_DESONERADO = 12,
    ICMS_ST = 15,
    IPI_TAXADO = 20,
    IPI_DEVOLUCAO_ITENS = 21,
    ISSQN = 40,
    PIS_OPER_TRIBU = 50,
    COFINS_OP_TRIB = 60,
    CREDITO_IPTU_ICMS = 91,
    FCPST_ICMS = 100,
    FCP_RETENCAO_ICMS = 101,
    EST_RETENCAO_ICMS = 102,
    SUBSTITUTO_ICMS = 103
}
