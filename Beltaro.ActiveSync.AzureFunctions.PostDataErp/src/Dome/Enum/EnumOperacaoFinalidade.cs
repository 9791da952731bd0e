namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

/// <summary>
/// NeoX operation purpose ids (IdOperacaoFinalidade), as the outgoing-invoice profile reads them:
/// 2 return, 3 adjustment, 4 complementary.
/// </summary>
public enum EnumOperacaoFinalidade
{
    Devolucaoderetorno = 2,
    Ajuste = 3,
    Complementar = 4
}
