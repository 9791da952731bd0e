namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// Payment indicator of a NeoX invoice (LxIndicadorFormaPgto), the NF-e indPag codes: 0 cash,
/// 2 other.
/// </summary>
public enum TipoPagamentoNeoX
{
    A_Vista = 0,
    Outros = 2
}
