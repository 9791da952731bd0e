using Beltaro.ActiveSync.AzureFunctions.Models.Constants;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Integration ids under which the change-tracking reads record their batches (LOTE_INTEGRACAO.ID_INTEGRACAO).
/// Each takes its code from EIntegracoes. The customer reads in both directions share CRM_CLIENTE.
/// </summary>
public enum IntegracaoId
{
    LJV_ATENDIMENTO_UPDATE = EIntegracoes.AtendimentoAzure,
    LJV_ATENDIMENTO_CLARITY_UPDATE = EIntegracoes.AtendimentoClarityAzure,
    STK_ROMANEIO_UPSERT = EIntegracoes.RomaneioAzure,
    TBC_FILIAL_INSERT = EIntegracoes.TbcFilialAzure,
    STK_PRODUTOS_ENVIO = EIntegracoes.PrdProdutosAzure,
    PRD_SKU_PRECO_UPSERT = EIntegracoes.PrdSkuPreco,
    STK_ROMANEIO_AJUSTE_UPSERT = EIntegracoes.StkRomaneioAjusteAzure,
    STK_ESTOQUE_UPSERT = EIntegracoes.StkEstoqueAzure,
    LNF_ENTRADA = EIntegracoes.NotaFiscalEntrada,
    LNF_SAIDA = EIntegracoes.NotaFiscalSaida,
    CRM_CLIENTE = EIntegracoes.ClientesErpToUxAzure,
    LNF_ENTRADA_CONSUMIVEL = EIntegracoes.NotaFiscalEntradaConsumivel,
    LNF_SAIDA_CONSUMIVEL = EIntegracoes.NotaFiscalSaidaConsumivel,
    LJV_CAIXA_CTRL = EIntegracoes.CaixaCtrlAzure,
    LJV_CAIXA_LANCAMENTO = EIntegracoes.CaixaLancamentoAzure,
    PRD_SKU_EPC = EIntegracoes.PrdSkuEpcAzure,
    PRD_REMARCACAO_STG = EIntegracoes.PrecosStatusAzure
}
