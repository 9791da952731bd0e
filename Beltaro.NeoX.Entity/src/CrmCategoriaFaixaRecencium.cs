/*
 * Defines one recency band for a brand network, with an optional code and description.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCategoriaFaixaRecencium
    {
        public int IdBeltaro { get; set; }
        public int IdCategoriaFaixaRecencia { get; set; }
        public int IdBandeiraRede { get; set; }
        public string? CodFaixaRecencia { get; set; }
        public string? DescFaixaRecencia { get; set; }
        /// <summary>
        /// The lower and upper bounds are kept as decimals, and this class does not check how they
        /// relate.
        /// </summary>
        public decimal RecenciaMaiorIgualQue { get; set; }
        public decimal RecenciaMenorQue { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
