/*
 * Links one LjvMotivoCancelamento to one TbcBandeiraRede. IdMotivoCancelamento is short to match
 * the reason's key, while this row's own key and IdBandeiraRede are int.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvMotivoCancelamentoBandeira
    {
        public int IdBeltaro { get; set; }

        public int IdMotivoCancelamentoBandeira { get; set; }

        public short IdMotivoCancelamento { get; set; }

        public int IdBandeiraRede { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

        public virtual LjvMotivoCancelamento IdMotivoCancelamentoNavigation { get; set; } = null!;
    }
}
