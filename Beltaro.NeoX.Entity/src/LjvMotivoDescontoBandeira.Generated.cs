/*
 * Links one LjvMotivoDesconto to one TbcBandeiraRede. IdMotivoDesconto is short to match the
 * reason's key, while this row's own key and IdBandeiraRede are int.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvMotivoDescontoBandeira
    {
        public int IdBeltaro { get; set; }

        public int IdMotivoDescontoBandeira { get; set; }

        public short IdMotivoDesconto { get; set; }

        public int IdBandeiraRede { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

        public virtual LjvMotivoDesconto IdMotivoDescontoNavigation { get; set; } = null!;
    }
}
