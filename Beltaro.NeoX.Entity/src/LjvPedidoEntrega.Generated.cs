/*
 * Holds one delivery of a LjvPedido with optional delivery and billing addresses, freight and its
 * discount, insurance, TaxaManuseio, weight, messages, external ids and fulfilment data. It lists
 * its LjvPedidoPgtoRateio rows in a collection the constructor creates empty.
 */
namespace Beltaro.NeoX.Entity
{
    using System.Collections.Generic;

    public partial class LjvPedidoEntrega
    {
        public LjvPedidoEntrega()
        {
            LjvPedidoPgtoRateios = new HashSet<LjvPedidoPgtoRateio>();
        }

        public int IdBeltaro { get; set; }

        public long IdPedidoEntrega { get; set; }

        public long IdPedido { get; set; }

        /// <summary>
        /// Both address ids are nullable ints referring to CrmPfjEndereco, so either may be absent
        /// and both may hold the same address.
        /// </summary>
        public int? IdEnderecoEntrega { get; set; }

        public int? IdEnderecoCobranca { get; set; }

        public string? PeriodoEntrega { get; set; }

        /// <summary>
        /// ValorFrete and DescontoFrete are separate nullable decimals. Lifted subtraction gives
        /// null if either is null, so 20.00m - null is null.
        /// </summary>
        public decimal? ValorFrete { get; set; }

        public decimal? DescontoFrete { get; set; }

        public decimal? ValorSeguro { get; set; }

        public decimal? Peso { get; set; }

        public string? MensagemCartao { get; set; }

        public string? ObsEntrega { get; set; }

        public string? IdLocation { get; set; }

        public int? Volume { get; set; }

        public string? IdFulfillment { get; set; }

        /// <summary>
        /// LxTipoEntrega also appears on LjvPedido, and IdSeqEntrega, OpcaoEntrega,
        /// CodPedidoExterno, AtualizadoOms and ValorFrete appear on LjvPedidoEntregaListum. Nothing
        /// here keeps those copies aligned.
        /// </summary>
        public int? LxTipoEntrega { get; set; }

        public string? OpcaoEntrega { get; set; }

        public int? IdSeqEntrega { get; set; }

        public string? CodPedidoExterno { get; set; }

        public bool? AtualizadoOms { get; set; }

        public decimal? TaxaManuseio { get; set; }

        public string? IdTransportadoraExterno { get; set; }

        public virtual CrmPfjEndereco? IdEnderecoCobrancaNavigation { get; set; }

        public virtual CrmPfjEndereco? IdEnderecoEntregaNavigation { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; } = null!;

        public virtual ICollection<LjvPedidoPgtoRateio> LjvPedidoPgtoRateios { get; set; }
    }
}
