namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// Document situation sent to Dome, the codes of SituacaoDocumentoDome: 0 regular, 2 cancelled,
/// 4 (sent for a denied invoice), 5 voided.
/// </summary>
public enum EnumSituacao
{
    Normal = 0,
    Cancelado = 2,
    Desfigurado = 4,
    Inutilizado = 5
}
