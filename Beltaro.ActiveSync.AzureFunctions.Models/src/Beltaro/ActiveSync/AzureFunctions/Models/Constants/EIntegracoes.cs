/*
 * Integer codes that name each integration flow, grouped in numeric families: a base value such as
 * 70000 or 500000, with related flows numbered upward from it by one. Every value here is
 * distinct, so a code identifies exactly one flow, and reusing a number would make two flows
 * indistinguishable.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Constants
{
    public static class EIntegracoes
    {
        public const int AtendimentoAzure = 90000;
        public const int AtendimentoDomeAzure = 90001;
        public const int AtendimentoClarityAzure = 90002;
        public const int DocumentoFiscalAzure = 120000;
        public const int OutrosDocumentosFiscaisAzure = 140000;
        public const int LojaOperacoesVenda = 150000;
        public const int DocumentoFiscalEntradaAzure = 160000;
        public const int RomaneioAzure = 280000;
        public const int TbcFilialAzure = 60000;
        /// <summary>
        /// Product flows take 70000 through 70005; PrdSkuEpcAzure (71000) and TagRfidByErpAzure
        /// (72000) fall in the same range even though they are declared elsewhere in the list.
        /// </summary>
        public const int PrdProdutosAzure = 70000;
        public const int PrdProdutoByErpAzure = 70001;
        public const int PrdAtributoProdutoByErpAzure = 70002;
        public const int ProdutoClarityByErpAzure = 70003;
        public const int ProdutoFotoByErpAzure = 70004;
        public const int ProdutoFotoExclusaoByErpAzure = 70005;
        public const int TagRfidByErpAzure = 72000;
        public const int PrdSkuPreco = 80000;
        public const int PrecosByErpAzure = 80001;
        public const int PrecosStatusAzure = 80002;
        public const int StkRomaneioAjusteAzure = 110000;
        public const int ClientesErpToUxAzure = 200000;
        public const int ClientesUxToErpAzure = 200001;
        public const int PrdKitProdutoByErpAzure = 240000;
        public const int StkEstoqueAzure = 190000;
        public const int StkEstoqueCompletoAzure = 1900001;
        /// <summary>
        /// Fiscal note flows run consecutively from 500000 to 500006, so the next free number in
        /// this family is 500007.
        /// </summary>
        public const int NotaFiscalSaida = 500000;
        public const int NotaFiscalEntrada = 500001;
        public const int NotaFiscalStatus = 500002;
        public const int NotaFiscalSaidaDome = 500003;
        public const int NotaFiscalEntradaDome = 500004;
        public const int NotaFiscalEntradaConsumivel = 500005;
        public const int NotaFiscalSaidaConsumivel = 500006;
        public const int CaixaLancamentoAzure = 210000;
        public const int CaixaCtrlAzure = 260000;
        public const int PrdSkuEpcAzure = 71000;
        public const int FilialByErpAzure = 60001;
        public const int LojaCaixaTipoByErpAzure = 10011;
    }
}
