/*
 * Converts a NeoX presence indicator into the ERP's buyer-presence enum through a single extension
 * method that maps each supported value case by case.
 */
using System;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public static class IndicadorPresencaExtension
{
    /// <summary>
    /// Two source values share one target: NFCeComEntregaEmDomicilio is folded into
    /// OPERACAO_NAO_PRESENCIAL_OUTROS, so the mapping cannot be reversed. Any value not listed,
    /// such as an undefined integer cast to the enum, throws a plain Exception naming that value.
    /// </summary>
    public static IndicaPresencaComprador MapearIndicaPresencaComprador(this IndicadorPresenca indicadorPresenca) => indicadorPresenca switch
    {
        IndicadorPresenca.OperacaoPresencial => IndicaPresencaComprador.OPERACAO_PRESENCIAL,
        IndicadorPresenca.OperacaoPelaInternet => IndicaPresencaComprador.OPERACAO_NAO_PRESENCIAL_PELA_INTERNET,
        IndicadorPresenca.OperacaoPorTeleatendimento => IndicaPresencaComprador.OPERACAO_NAO_PRESENCIAL_TELEATENDIMENTO,
        IndicadorPresenca.OperacaoNaoPresencialOutros => IndicaPresencaComprador.OPERACAO_NAO_PRESENCIAL_OUTROS,
        IndicadorPresenca.OperacaoPresencialForaDoEstabelecimento => IndicaPresencaComprador.OPERACAO_PRESENCIAL_FORA_DO_ESTABELECIMENTO,
        IndicadorPresenca.NaoSeAplica => IndicaPresencaComprador.NAO_SE_APLICA,
        IndicadorPresenca.NFCeComEntregaEmDomicilio => IndicaPresencaComprador.OPERACAO_NAO_PRESENCIAL_OUTROS,
        _ => throw new Exception($"IndicadorPresenca {indicadorPresenca} do NeoX, não implementada no DePara!")
    };
}
