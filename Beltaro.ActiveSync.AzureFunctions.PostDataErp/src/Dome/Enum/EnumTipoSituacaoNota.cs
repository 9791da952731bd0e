namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// NeoX invoice status (LxStatusNfe). 8, 11, 12 and 13 are the StatusNfe codes authorised,
/// cancelled, voided and denied, as the outgoing-invoice profile reads them; the two statuses
/// that change nothing take 1 and 2.
/// </summary>
public enum EnumTipoSituacaoNota
{
    PermitidaDeletar = 1,
    NaoPermitidaDeletarPagamentoRealizado = 2,
    NaoPermitidaDeletar = 8,
    NFCancelada = 11,
    NFInutilizada = 12,
    NFDevolucao = 13
}
