namespace Beltaro.NeoX.Domain.Abstraction.Models.Enum;

/// <summary>
/// Relation of an invoice item to its related invoice (LX_TIPO_NF_RELACAO), with the codes the
/// incoming-invoice import writes for the same purposes: 80 for a normal invoice, 20 for a
/// returned sale and 99 for a complement.
/// </summary>
public enum TipoNotaFiscal
{
    NotaDevolucaoTotal = 20,
    NotaDevolucao = 80,
    NF_DEVOLUCAO = 99
}
