/*
 * Fiscal indicator codes from 10 to 102, grouped by tens, with PESSOA_FISICA at 99 and three codes
 * above it; zero, the default, matches no member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

public enum IndicadorFiscal
{
    EMPRESA_INDUSTRIAL = 10,
    EMPRESA_COMERCIAL = 11,
    EMPRESA_COMERCIAL_EQUIPARADA_INDUSTRIA = 12,
    DISTRIBUIDORA_ENERGIA_ELETRICA = 20,
    EMPRESA_COMUNICACAO = 21,
    EMPRESA_TRANSPORTE = 22,
    PRODUTOR_RURAL = 30,
    COMERCIAL_IMPORTADORA_EXPORTADORA = 40,
    PRESTADOR_SERVICOS_ISSQN = 50,
    AMBULANTE = 60,
    ORGAO_PUBLICO = 70,
    ARMAZEM_GERAL_DEPOSITO = 90,
    FEIRA_EXPOSICAO_BAZAR = 91,
    PESSOA_FISICA = 99,
    NA = 100,
    NAO_CONTRIBUI = 101,
    ICMS_NAO_CONTRIBUINTE = 102
}
