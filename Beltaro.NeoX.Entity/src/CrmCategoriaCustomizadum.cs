/*
 * Describes a custom category defined for one brand network, with a code, a description and three
 * optional free-text parameters.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCategoriaCustomizadum
    {
        public int IdBeltaro { get; set; }
        public int IdCategoriaCustomizada { get; set; }
        public int IdBandeiraRede { get; set; }
        public string CodCategoriaCustomizada { get; set; } = null!;
        public string DescCategoriaCustomizada { get; set; } = null!;
        /// <summary>
        /// The three parameter values are plain optional strings that this class neither types nor
        /// interprets.
        /// </summary>
        public string? ValorParametro1 { get; set; }
        public string? ValorParametro2 { get; set; }
        public string? ValorParametro3 { get; set; }
        public string? Observacao { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
