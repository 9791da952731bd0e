/*
 * Defines one account life-cycle stage for a brand network, with a code, a description, a day
 * limit and an integer status value.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmContaBandeiraCicloDeVidum
    {
        public int IdBeltaro { get; set; }
        public int IdCicloDeVidaConta { get; set; }
        public int IdBandeiraRede { get; set; }
        public string CodCicloDeVidaConta { get; set; } = null!;
        public string DescCicloDeVida { get; set; } = null!;
        public int MaxDias { get; set; }
        /// <summary>
        /// Kept as a plain int, and this class defines no set of allowed values for it.
        /// </summary>
        public int AtivoInativoPerdido { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
