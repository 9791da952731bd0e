/*
 * Holds one payment condition row: its code and description, activation and creation dates,
 * due-day and installment settings, discount and tolerance values, and value bounds. It links to a
 * card administrator, a TbcBandeiraRede, an optional TbcGrupoEconomico through IdMelraviaFiltro
 * and an optional payment type. The constructor starts five child collections as empty HashSets,
 * so code can add children right after new without a null check.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_CONDICAO_PAGAMENTO.
    /// </summary>
    public partial class LjvCondicaoPagamento
    {
        public LjvCondicaoPagamento()
        {
            CrmCargaLojaVendaPgtos = new HashSet<CrmCargaLojaVendaPgto>();
            LjvAtendimentoPgtos = new HashSet<LjvAtendimentoPgto>();
            LjvCondicaoPagamentoLimiteLojas = new HashSet<LjvCondicaoPagamentoLimiteLoja>();
            LjvCondicaoPagamentoParcelas = new HashSet<LjvCondicaoPagamentoParcela>();
            LjvOperacaoVendaCondPgtos = new HashSet<LjvOperacaoVendaCondPgto>();
        }

        public int IdCondicaoPagamento { get; set; }
        public string CodigoCondPagto { get; set; }
        /// <summary>
        /// DataAtivar, DataCriacao and DataDesativar are non-nullable, so a row whose dates were
        /// never assigned holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataAtivar { get; set; }
        public DateTime DataCriacao { get; set; }
        public DateTime DataDesativar { get; set; }
        public string DescCondicaoPgto { get; set; }
        public int DiaVencimentoFixo { get; set; }
        public int DiasEntreParcelas { get; set; }
        public int DiasVencimento { get; set; }
        /// <summary>
        /// Null here means no card administrator is linked; IdBandeiraRede, by contrast, is a plain
        /// int and reads 0 when unset.
        /// </summary>
        public short? IdAdmCartao { get; set; }
        public int IdBandeiraRede { get; set; }
        public int? IdMelraviaFiltro { get; set; }
        public int IdBeltaro { get; set; }
        public byte? LxIdTipoPgto { get; set; }
        /// <summary>
        /// ParcelasMaximo, ParcelasMinimo and ParcelasSugestao are separate ints that the class
        /// stores as given, for example 6, 1 and 3, without checking their order.
        /// </summary>
        public int ParcelasMaximo { get; set; }
        public int ParcelasMinimo { get; set; }
        public int ParcelasSugestao { get; set; }
        /// <summary>
        /// Decimal keeps base-10 values exact, so a percentage such as 2.5 stays 2.5 with no binary
        /// rounding.
        /// </summary>
        public decimal PorcDescontoTotal { get; set; }
        public decimal ToleranciaPorcentagem { get; set; }
        public int ToleranciaVencimento { get; set; }
        public decimal ValorMaximo { get; set; }
        public decimal ValorMinimo { get; set; }

        /// <summary>
        /// Each navigation property pairs with the scalar key of the same stem, such as IdAdmCartao
        /// with IdAdmCartaoNavigation; changing one without the other can leave them pointing at
        /// different rows.
        /// </summary>
        public virtual LjvAdmCartao IdAdmCartaoNavigation { get; set; }
        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaFiltroNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }

        public virtual ICollection<CrmCargaLojaVendaPgto> CrmCargaLojaVendaPgtos { get; set; }
        public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; }
        public virtual ICollection<LjvCondicaoPagamentoLimiteLoja> LjvCondicaoPagamentoLimiteLojas { get; set; }
        public virtual ICollection<LjvCondicaoPagamentoParcela> LjvCondicaoPagamentoParcelas { get; set; }
        public virtual ICollection<LjvOperacaoVendaCondPgto> LjvOperacaoVendaCondPgtos { get; set; }
    }
}
