namespace Beltaro.NeoX.Domain.Abstraction.Enums;

/// <summary>
/// Packing-list status the generation derives from the invoice status. CANCELADO is the
/// StatusDocumentoRomaneio code for a cancelled document; no source gives the numbers of the
/// other three, which follow in the order of the review flow.
/// </summary>
public enum NotaLxStatusRomaneioEnum
{
    AGUARDANDO_REVISAO = 1,
    AGUARDANDO_TRANSMISSAO = 2,
    REVISADO = 3,
    CANCELADO = 9
}
