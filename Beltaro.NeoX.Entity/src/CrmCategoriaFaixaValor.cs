/*
 * Defines one monetary value band for a brand network, with an optional code and description.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCategoriaFaixaValor
    {
        public int IdBeltaro { get; set; }
        public int IdCategoriaFaixaValor { get; set; }
        public int IdBandeiraRede { get; set; }
        public string? CodFaixaValor { get; set; }
        public string? DescFaixaValor { get; set; }
        /// <summary>
        /// The bounds are stored as decimals and are not validated here.
        /// </summary>
        public decimal ValorMaiorIgualQue { get; set; }
        public decimal ValorMenorQue { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
