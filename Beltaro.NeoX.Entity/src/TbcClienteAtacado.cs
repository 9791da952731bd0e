/*
 * Holds one customer's settings: blocking dates for shipping, billing and orders, a web password
 * and its expiry, a default payment condition, a price table, a currency indicator, a rule group,
 * freight and transport codes, a priority and notes. IdClienteAtacado pairs with
 * IdClienteAtacadoNavigation to a TbcPfj, and TbcPfj1IdPfj adds a second, optional TbcPfj link.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_CLIENTE_ATACADO.
    /// </summary>
    public partial class TbcClienteAtacado
    {
        /// <summary>
        /// The payment-condition filter collection starts empty.
        /// </summary>
        public TbcClienteAtacado()
        {
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
        }

        public int IdClienteAtacado { get; set; }
        /// <summary>
        /// The blocking dates are nullable, and null means no date is set. A check against today
        /// has to handle null before it compares.
        /// </summary>
        public DateTime? DtBloqueioExpedicao { get; set; }
        public DateTime? DtBloqueioFaturamento { get; set; }
        public DateTime? DtBloqueioPedidos { get; set; }
        public DateTime? DtVenctoSenhaWeb { get; set; }
        public int? IdAgrupadorRegra { get; set; }
        public int? IdCondicaoPagamento { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public int? IdTabPreco { get; set; }
        /// <summary>
        /// Both flags start false on a new object.
        /// </summary>
        public bool Inativo { get; set; }
        public bool IndicaFranquia { get; set; }
        public byte? LxTipoFrete { get; set; }
        public byte? LxViaTransporte { get; set; }
        public string ObsFaturamento { get; set; }
        public string ObsGeral { get; set; }
        public int? Prioridade { get; set; }
        public string SenhaPedidoWeb { get; set; }
        public int? TbcPfj1IdPfj { get; set; }

        public virtual LcfAgrupadorRegra IdAgrupadorRegraNavigation { get; set; }
        public virtual TbcPfj IdClienteAtacadoNavigation { get; set; }
        public virtual LnfCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }
        public virtual TbcPfj TbcPfj1IdPfjNavigation { get; set; }

        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
    }
}
