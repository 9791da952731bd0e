namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
/// <summary>
/// There is no 4. Casting an unknown code into this enum still compiles but matches no member.
/// </summary>
public enum IndicaPresencaComprador
{
    NAO_SE_APLICA = 0,
    OPERACAO_PRESENCIAL = 1,
    OPERACAO_NAO_PRESENCIAL_PELA_INTERNET = 2,
    OPERACAO_NAO_PRESENCIAL_TELEATENDIMENTO = 3,
    OPERACAO_PRESENCIAL_FORA_DO_ESTABELECIMENTO = 5,
    OPERACAO_NAO_PRESENCIAL_OUTROS = 9,
    // Names the enum translation tables use (EnumProfile and the converters). 4 is the NF-e code of an NFC-e delivered at home.
    NaoSeAplica = NAO_SE_APLICA,
    PresencialAreaEstb = OPERACAO_PRESENCIAL,
    PresencialNaoAreaEstb = OPERACAO_PRESENCIAL_FORA_DO_ESTABELECIMENTO,
    Outros = OPERACAO_NAO_PRESENCIAL_OUTROS,
    NaoPresencialNfce = 4,
    NaoPresencial = 10
}
