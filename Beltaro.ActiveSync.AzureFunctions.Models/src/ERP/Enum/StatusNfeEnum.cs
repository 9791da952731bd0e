namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

/// <summary>
/// Codes are sparse, from 1 to 70. Tests must use the exact values, not ranges.
/// </summary>
public enum StatusNfeEnum
{
    NFE_NAO_ENVIADO = 1,
    NFE_AGUARDANDO_ENVIO = 2,
    NFE_ENVIADO = 3,
    NFE_RETORNO_COM_ERRO = 4,
    NFE_AUTORIZADA = 5,
    NFE_AUTORIZADA_FORA_DO_PRAZO = 6,
    NFE_AGUARDANDO_CANCELAMENTO = 42,
    NFE_CANCELADA = 49,
    NFE_CANCELADA_FORA_DO_PRAZO = 50,
    NFE_AGUARDANDO_INUTILIZACAO = 52,
    NFE_INUTILIZADA = 59,
    NFE_DENEGADA = 70,
    // Names the enum translation tables use (EnumProfile and the converters). C is the voided status the converters read with the voiding protocol.
    C = NFE_INUTILIZADA,
    Regularizado = 71,
    EmitidaWs = 72,
    Pendente = 73,
    InvalidoAI = 74,
    EmitidaDanfe = 75,
    AssinaturaPendente = 76,
    RejeitadoCancelamento = 77,
    Rejeitado = 78,
    ErroEnvio = 79
}
