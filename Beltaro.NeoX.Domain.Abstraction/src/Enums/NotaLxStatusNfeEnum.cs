namespace Beltaro.NeoX.Domain.Abstraction.Enums;

/// <summary>
/// Invoice status (LX_STATUS_NFE) as the packing-list generation reads it. CANCELADA, INUTILIZADA
/// and DENEGADA are the StatusNfe codes of the same states; no source gives the numbers of
/// EM_ELABORACAO and AGUARDANDO_CONFERENCIA, which take 1 (the status the generation assumes when
/// the invoice has none) and 2.
/// </summary>
public enum NotaLxStatusNfeEnum
{
    EM_ELABORACAO = 1,
    AGUARDANDO_CONFERENCIA = 2,
    CANCELADA = 11,
    INUTILIZADA = 12,
    DENEGADA = 13
}
