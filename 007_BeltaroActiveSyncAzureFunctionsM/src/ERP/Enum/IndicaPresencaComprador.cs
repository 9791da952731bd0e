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
    OPERACAO_NAO_PRESENCIAL_OUTROS = 9
}
