/*
 * Store document origin codes run from 1 to 21 with 12 skipped, so a cast from 0 or 12 matches no
 * named member.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum TipoOrigemLoja
{
    NOTA_PRODUTOS_VENDIDOS = 1,
    NOTA_PRODUTOS_TROCADOS = 2,
    NOTA_SAIDA_MERCADORIAS = 3,
    NOTA_CONSUMIVEIS = 4,
    NOTA_ENTRADA_MERCADORIAS = 5,
    NOTA_RESERVA_MERCADORIAS = 6,
    NOTA_DEVOLUCAO_PROD_VENDIDOS = 7,
    NOTA_CONSOLIDADA_PROD_TROCADOS = 8,
    NOTA_RETORNO_RESERVA = 9,
    NOTA_VENDA = 10,
    NOTA_ENTRADA_PARA_CONSERTO = 11,
    NOTA_REMESSA_PARA_CONSERTO = 13,
    NOTA_APURACAO_IPI_CUPONS_FISCAIS = 14,
    NOTA_COMPLEMENTAR = 15,
    /// <summary>
    /// From 16 on the names switch to mixed case, except LOJA_ONLINE at 21.
    /// </summary>
    Devolucao = 16,
    Entrada = 17,
    PDV = 18,
    Loja = 19,
    // Names the enum translation tables use (EnumProfile and the converters).
    Saida = 20,
    LOJA_ONLINE = 21
}
