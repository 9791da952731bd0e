namespace Beltaro.DataConnect.Monitoria.Entity.Enums;

/// <summary>
/// Values of MONITORIA_LOTE_INTEGRACAO.STATUS.
/// </summary>
public enum LoteStatus : byte
{
    Pending = 0,
    Complete = 4,
    Error = 5
}
