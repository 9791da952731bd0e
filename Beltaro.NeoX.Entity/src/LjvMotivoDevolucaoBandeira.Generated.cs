/*
 * Links one LjvMotivoDevolucao to one TbcBandeiraRede. IdMotivoDevolucao is short to match the
 * reason's key, while this row's own key and IdBandeiraRede are int.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvMotivoDevolucaoBandeira
    {
        public int IdBeltaro { get; set; }

        public int IdMotivoDevolucaoBandeira { get; set; }

        public short IdMotivoDevolucao { get; set; }

        public int IdBandeiraRede { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

        public virtual LjvMotivoDevolucao IdMotivoDevolucaoNavigation { get; set; } = null!;
    }
}
