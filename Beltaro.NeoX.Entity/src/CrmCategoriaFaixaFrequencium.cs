/*
 * Defines one purchase-frequency band for a brand network, with an optional code and description.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCategoriaFaixaFrequencium
    {
        public int IdBeltaro { get; set; }
        public int IdCategoriaFaixaFrequencia { get; set; }
        public int IdBandeiraRede { get; set; }
        public string? CodFaixaFrequencia { get; set; }
        public string? DescFaixaFrequencia { get; set; }
        /// <summary>
        /// Both bounds are decimals that this class stores without comparing them or checking their
        /// order.
        /// </summary>
        public decimal FrequenciaMaiorIgualQue { get; set; }
        public decimal FrequenciaMenorQue { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
