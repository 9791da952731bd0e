namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Tabela A.3.4.1 - Indicadores da situação da Operação.
/// </summary>
public enum IndicadorPresenca
{
    /// <summary>
    /// NaoSeAplica is 100 here, unlike IndicaPresencaComprador where it is 0. Convert between the
    /// two explicitly rather than by cast.
    /// </summary>
    Indefinido = 0,
    NaoSeAplica = 100,
    OperacaoPresencial = 1,
    OperacaoPelaInternet = 2,
    OperacaoPorTeleatendimento = 3,
    NFCeComEntregaEmDomicilio = 4,
    OperacaoNaoPresencialOutros = 9,
    OperacaoPresencialForaDoEstabelecimento = 5,
    // Names the enum translation tables use (EnumProfile and the converters).
    PresencialDentroAreaEst = OperacaoPresencial,
    PresencialForaAreaEst = OperacaoPresencialForaDoEstabelecimento,
    NaoPresencialNfce = NFCeComEntregaEmDomicilio,
    OutrosNfe = OperacaoNaoPresencialOutros,
    Outros = 101,
    NaoPresencial = 102,
    OutrosNfce = 103
}
