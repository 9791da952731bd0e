/*
 * Describes an LjvAtendimento row with a long key, the AtendimentoCancelado flags, document
 * strings, dates, ids of related rows, byte-coded Lx values and decimal totals. Eleven single
 * references point to related rows. Thirteen collections hold rows that refer to this one, and the
 * constructor sets each to an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO.
    /// </summary>
    public partial class LjvAtendimento
    {
        /// <summary>
        /// Only the collections are set here; the eleven single references and every string stay
        /// null on a new instance until loaded or assigned.
        /// </summary>
        public LjvAtendimento()
        {
            LjvAtendimentoAcaoPromocaos = new HashSet<LjvAtendimentoAcaoPromocao>();
            LjvAtendimentoAtributos = new HashSet<LjvAtendimentoAtributo>();
            LjvAtendimentoDescontos = new HashSet<LjvAtendimentoDesconto>();
            LjvAtendimentoDocFiscais = new HashSet<LjvAtendimentoDocFiscal>();
            LjvAtendimentoEntregas = new HashSet<LjvAtendimentoEntrega>();
            LjvAtendimentoFidelidades = new HashSet<LjvAtendimentoFidelidade>();
            LjvAtendimentoItems = new HashSet<LjvAtendimentoItem>();
            LjvAtendimentoItemTrocaDevolucaos = new HashSet<LjvAtendimentoItemTrocaDevolucao>();
            LjvAtendimentoPgtos = new HashSet<LjvAtendimentoPgto>();
            LjvAtendimentoVendedores = new HashSet<LjvAtendimentoVendedor>();
            LjvIntegracaoFiscals = new HashSet<LjvIntegracaoFiscal>();
            LjvTefLogs = new HashSet<LjvTefLog>();
            LnfNotaFiscalAtendimentos = new HashSet<LnfNotaFiscalAtendimento>();
        }

        /// <summary>
        /// long key; LjvAtendimentoDocFiscal holds it as long, while LjvAtendimentoDesconto,
        /// LjvAtendimentoAcaoPromocao and LjvAtendimentoAtributo hold it as long?.
        /// </summary>
        public long IdAtendimento { get; set; }
        public bool AtendimentoCancelado { get; set; }
        public bool AtendimentoCanceladoEcf { get; set; }
        public int? AtendimentoGera { get; set; }
        /// <summary>
        /// No initializer, so these strings are null on a new instance until set.
        /// </summary>
        public string CnpjIntermediador { get; set; }
        public string CpfCnpj { get; set; }
        /// <summary>
        /// DataAtendimento and DataHoraIntegracao are non-nullable, so an instance not given a
        /// value holds DateTime.MinValue; the other times are nullable and stay null until set.
        /// </summary>
        public DateTime DataAtendimento { get; set; }
        public DateTime? DataHoraAlteracao { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public DateTime DataHoraIntegracao { get; set; }
        public DateTime? HoraFim { get; set; }
        public DateTime? HoraInicio { get; set; }
        public int? IdAtendimentoCarga { get; set; }
        /// <summary>
        /// A required long, unlike the nullable ids IdCrmPfj, IdEcfOperacao and IdFilialPfj below.
        /// </summary>
        public long IdCaixaCtrl { get; set; }
        public int IdCanalVendaLoja { get; set; }
        public long? IdCrmPfj { get; set; }
        public long? IdEcfOperacao { get; set; }
        public int? IdFilialPfj { get; set; }
        public int IdMelravia { get; set; }
        public string IdIntegracaoReshop { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public short? IdMotivoCancelamento { get; set; }
        public short? IdMotivoDevolucao { get; set; }
        public int? IdOperacaoVenda { get; set; }
        public int? IdTabPreco { get; set; }
        /// <summary>
        /// Lx values are bytes, 0 to 255. LxStatusRegistro, LxTipoAtendimento and LxTipoFiscal are
        /// non-nullable and hold 0 on a new instance, while the nullable ones stay null.
        /// </summary>
        public byte? LxAtendimentoOrigem { get; set; }
        public byte? LxPedidoOrigem { get; set; }
        public byte? LxStatusAtendimento { get; set; }
        public byte LxStatusRegistro { get; set; }
        public byte LxTipoAtendimento { get; set; }
        public byte LxTipoFiscal { get; set; }
        public byte? LxTipoOms { get; set; }
        public string NumeroAtendimento { get; set; }
        /// <summary>
        /// QtdeMercadoriaServico and ValorDescontoItens are the only non-nullable decimals in the
        /// class; the others are decimal?.
        /// </summary>
        public decimal QtdeMercadoriaServico { get; set; }
        public int? TempoTotal { get; set; }
        /// <summary>
        /// Lifted arithmetic on decimal? gives null if any operand is null: ValorMercadoriaServico
        /// 100 plus a null ValorAcrescimoSubtotal yields null, not 100, so coalesce each nullable
        /// value with ?? 0 before totaling.
        /// </summary>
        public decimal? ValorAcrescimoSubtotal { get; set; }
        public decimal? ValorCupomFiscal { get; set; }
        public decimal ValorDescontoItens { get; set; }
        public decimal? ValorDescontoSubtotal { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorItensPedido { get; set; }
        public decimal? ValorItensRecebimento { get; set; }
        public decimal? ValorItensValeOmni { get; set; }
        public decimal? ValorItensValePresente { get; set; }
        public decimal? ValorMercadoriaServico { get; set; }
        public decimal? ValorTotal { get; set; }

        /// <summary>
        /// Most references are named after their target type, while IdAtendimentoCargaNavigation,
        /// IdMelraviaNavigation and IdMotivoDevolucaoNavigation follow the Id…Navigation pattern;
        /// every one of them starts as null.
        /// </summary>
        public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; }
        public virtual LjvCaixaCtrl LjvCaixaCtrl { get; set; }
        public virtual CrmPfj CrmPfj { get; set; }
        public virtual LjvEcfOperacao LjvEcfOperacao { get; set; }
        public virtual TbcFilial TbcFilial { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvLoja LjvLoja { get; set; }
        public virtual LjvMotivoCancelamento LjvMotivoCancelamento { get; set; }
        public virtual LjvMotivoDevolucao IdMotivoDevolucaoNavigation { get; set; }
        public virtual LjvOperacaoVenda LjvOperacaoVenda { get; set; }
        public virtual PrdTabelaPreco PrdTabelaPreco { get; set; }

        /// <summary>
        /// The constructor sets these to empty HashSets, so callers can Add without a null check.
        /// </summary>
        public virtual ICollection<LjvAtendimentoAcaoPromocao> LjvAtendimentoAcaoPromocaos { get; set; }
        public virtual ICollection<LjvAtendimentoAtributo> LjvAtendimentoAtributos { get; set; }
        public virtual ICollection<LjvAtendimentoDesconto> LjvAtendimentoDescontos { get; set; }
        public virtual ICollection<LjvAtendimentoDocFiscal> LjvAtendimentoDocFiscais { get; set; }
        public virtual ICollection<LjvAtendimentoEntrega> LjvAtendimentoEntregas { get; set; }
        public virtual ICollection<LjvAtendimentoFidelidade> LjvAtendimentoFidelidades { get; set; }
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItems { get; set; }
        public virtual ICollection<LjvAtendimentoItemTrocaDevolucao> LjvAtendimentoItemTrocaDevolucaos { get; set; }
        public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; }
        public virtual ICollection<LjvAtendimentoVendedor> LjvAtendimentoVendedores { get; set; }
        public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscals { get; set; }
        public virtual ICollection<LjvTefLog> LjvTefLogs { get; set; }
        public virtual ICollection<LnfNotaFiscalAtendimento> LnfNotaFiscalAtendimentos { get; set; }
    }
}
