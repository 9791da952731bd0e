/*
 * Holds one delivery-list row of a LjvPedido. It has an optional sequence number, a required byte
 * StatusPedido, an AtualizadoOms flag, the delivery option, an external code and optional freight
 * and net totals.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvPedidoEntregaListum
    {
        public int IdBeltaro { get; set; }

        public long IdPedidoEntregaLista { get; set; }

        public long IdPedido { get; set; }

        public int? IdSeqEntrega { get; set; }

        public byte StatusPedido { get; set; }

        public bool? AtualizadoOms { get; set; }

        public string? OpcaoEntrega { get; set; }

        public string? CodPedidoExterno { get; set; }

        public decimal? ValorFrete { get; set; }

        public decimal? ValorTotalLiquido { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; } = null!;
    }
}
