/*
 * Describes one payment condition as a flat set of columns, plus a virtual reference to a
 * TcsMoedaIndicador and eight collections of dependent rows. The constructor fills every
 * collection with an empty HashSet, so code may add to them on a new instance without a null
 * check. The class has no behaviour: limits such as ParcelasMinimo and ParcelasMaximo, or
 * ValorMinimo and ValorMaximo, are stored as given, and nothing here checks that the minimum stays
 * below the maximum.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_CONDICAO_PAGAMENTO.
    /// </summary>
    public partial class LnfCondicaoPagamento
    {
        /// <summary>
        /// Each collection starts empty; HashSet drops an entry its equality comparer sees as
        /// already present, so adding the same instance twice leaves one element.
        /// </summary>
        public LnfCondicaoPagamento()
        {
            LjvLojas = new HashSet<LjvLoja>();
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
            LnfCondicaoPagamentoParcelas = new HashSet<LnfCondicaoPagamentoParcela>();
            LnfNotaFiscalEntrada = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalSaidas = new HashSet<LnfNotaFiscalSaida>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
            TbcClienteAtacados = new HashSet<TbcClienteAtacado>();
            TbcFornecedors = new HashSet<TbcFornecedor>();
        }

        public int IdCondicaoPagamento { get; set; }
        public string CodigoCondPagto { get; set; }
        /// <summary>
        /// DataAtivar and DataDesativar are nullable while DataCriacao and DataUltimaAtualizacao
        /// are not, so the latter two read DateTime.MinValue until assigned.
        /// </summary>
        public DateTime? DataAtivar { get; set; }
        public DateTime DataCriacao { get; set; }
        public DateTime? DataDesativar { get; set; }
        public DateTime DataUltimaAtualizacao { get; set; }
        public string DescCondicaoPgto { get; set; }
        public int? DiaFixo1 { get; set; }
        public int? DiaFixo2 { get; set; }
        public int? DiaFixoSemana1 { get; set; }
        public int? DiaFixoSemana2 { get; set; }
        public int DiasDescontoVencto { get; set; }
        public int? DiasEntreParcelas { get; set; }
        public int? DiasMedio { get; set; }
        public int? DiasVencimento { get; set; }
        public int? ExIdCondicaoPagamento { get; set; }
        /// <summary>
        /// IdDocumentoTipo is a short but IdDocumentoTipoParcela is a nullable int, so copying the
        /// int? value into the short needs an explicit cast.
        /// </summary>
        public short IdDocumentoTipo { get; set; }
        public int? IdDocumentoTipoParcela { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public bool IndicaVencimentoVariavel { get; set; }
        public byte? LxCondPagtoStatus { get; set; }
        public byte LxTipoCondPagto { get; set; }
        public int ParcelasMaximo { get; set; }
        public int ParcelasMinimo { get; set; }
        public int ParcelasReparcelarAbaixo { get; set; }
        public int ParcelasReparcelarAcima { get; set; }
        public int? ParcelasSugestao { get; set; }
        public decimal PorcDescontoTotal { get; set; }
        public decimal PorcDescontoVencto { get; set; }
        public decimal PorcEncargoTotal { get; set; }
        public decimal ToleranciaPorcentagem { get; set; }
        public int ToleranciaVencimento { get; set; }
        public bool UtilizaEmCompras { get; set; }
        public bool UtilizaEmVendas { get; set; }
        /// <summary>
        /// ValorMinimo and ValorMaximo may be null, whereas ValorReparcelarAbaixo and
        /// ValorReparcelarAcima always hold a value, 0 on a fresh instance.
        /// </summary>
        public decimal? ValorMaximo { get; set; }
        public decimal? ValorMinimo { get; set; }
        public decimal ValorReparcelarAbaixo { get; set; }
        public decimal ValorReparcelarAcima { get; set; }

        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }

        /// <summary>
        /// The collection setters are public, so a caller can replace a set with null after
        /// construction; the empty default only holds until then.
        /// </summary>
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
        public virtual ICollection<LnfCondicaoPagamentoParcela> LnfCondicaoPagamentoParcelas { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidas { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
        public virtual ICollection<TbcClienteAtacado> TbcClienteAtacados { get; set; }
        public virtual ICollection<TbcFornecedor> TbcFornecedors { get; set; }
    }
}
