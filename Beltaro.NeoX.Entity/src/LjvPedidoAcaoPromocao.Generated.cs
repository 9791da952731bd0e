/*
 * Links one LjvPedido to an optional CrmCampanhaAcao and an optional IdPromocao. Only the campaign
 * id has a navigation here, so IdPromocao stays a bare number.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvPedidoAcaoPromocao
    {
        public int IdBeltaro { get; set; }

        public int? IdAcaoCampanha { get; set; }

        public int? IdPromocao { get; set; }

        public long IdPedido { get; set; }

        public long IdPedidoAcaoPromocao { get; set; }

        public virtual CrmCampanhaAcao? IdAcaoCampanhaNavigation { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; } = null!;
    }
}
