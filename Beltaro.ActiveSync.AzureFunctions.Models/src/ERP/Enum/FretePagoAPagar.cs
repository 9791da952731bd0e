namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
/// <summary>
/// Values skip 5 to 8 and jump to 100, so do not treat them as a contiguous range.
/// </summary>
public enum FretePagoAPagar
{
    POR_CONTA_DO_DESTINATARIO = 0,
    POR_CONTA_DO_EMITENTE = 1,
    POR_CONTA_DO_TERCEIRO = 2,
    TRANSPORTE_PROPRIO_POR_CONTA_DO_REMETENTE = 3,
    TRANSPORTE_PROPRIO_POR_CONTA_DO_DESTINATARIO = 4,
    SEM_FRETE = 9,
    POR_CONTA_DO_REMETENTE_CIF = 100,
    // Names the enum translation tables use (EnumProfile and the converters). Freight already paid is freight paid by the issuer.
    PorContaDoDestinatario = POR_CONTA_DO_DESTINATARIO,
    PorContaDoEmitente = POR_CONTA_DO_EMITENTE,
    PorContaDoTerceiro = POR_CONTA_DO_TERCEIRO,
    PAGO = POR_CONTA_DO_EMITENTE,
    SemCobrancaPorContaDeTerceiros = 101
}
