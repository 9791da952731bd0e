/*
 * Fixed numeric ids, one per integration kind. The tag repository uses TagRfidByErpAzure as
 * ID_INTEGRACAO, both to find its last recorded batch version and to label each new batch it
 * writes.
 */
namespace Beltaro.TeltaRen.Infrastructure.Dapper.Constants
{
    public static class EIntegracoes
    {
        public const int PrdProdutoByErpAzure = 70001;
        public const int PrdAtributoProdutoByErpAzure = 70002;
        public const int ProdutoClarityByErpAzure = 70003;
        public const int ProdutoFotosErpAzure = 70004;
        public const int ProdutoFotosExclusaoErpAzure = 70005;
        public const int PrdKitProdutoByErpAzure = 240000;
        public const int TagRfidByErpAzure = 72000;
        public const int PrecosByErpAzure = 80001;
        public const int ClientesVarejoByErpAzure = 200000;
        public const int FilialByErpAzure = 60001;
        public const int LojaCaixaTipoByErpAzure = 10011;
    }
}
