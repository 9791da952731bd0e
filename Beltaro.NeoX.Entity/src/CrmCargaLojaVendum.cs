/*
 * Holds one store sale carried into the CRM schema: its ids, customer document, date and time,
 * quantities and money totals. It also holds references to the store, branch, brand, price table,
 * operation, return reason and two staff members, plus collections of items, payments, promotions,
 * sellers, campaign actions, loyalty entries, CPF blocks and service records. Each nullable Id*
 * scalar pairs with a nullable *Navigation reference. The constructor gives all eight collections
 * an empty HashSet, so callers can add children straight away, while the non-nullable references
 * start as null until assigned.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmCargaLojaVendum
    {
        public CrmCargaLojaVendum()
        {
            // Property initializers marked null! run before this body, so the collection
            // properties end up as empty, non-null sets.
            CrmCampanhaAcaoVenda = new HashSet<CrmCampanhaAcaoVendum>();
            CrmCargaLojaVendaItems = new HashSet<CrmCargaLojaVendaItem>();
            CrmCargaLojaVendaPgtos = new HashSet<CrmCargaLojaVendaPgto>();
            CrmCargaLojaVendaPromocaos = new HashSet<CrmCargaLojaVendaPromocao>();
            CrmCargaLojaVendaVendedors = new HashSet<CrmCargaLojaVendaVendedor>();
            CrmFidCpfBloqueioVenda = new HashSet<CrmFidCpfBloqueioVendum>();
            CrmFidLancamentos = new HashSet<CrmFidLancamento>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
        }

        /// <summary>
        /// IdBeltaro appears on every entity in this document, next to each type's own id.
        /// </summary>
        public int IdBeltaro { get; set; }
        public int IdAtendimentoCarga { get; set; }
        public int IdLoja { get; set; }
        public int IdFilialPfj { get; set; }
        /// <summary>
        /// Nullable because a sale may have no linked CRM person; it pairs with the nullable
        /// IdCrmPfjNavigation.
        /// </summary>
        public long? IdCrmPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// A raw byte code whose values are not defined in this class; LxOrigemAtendimento below is
        /// stored the same way.
        /// </summary>
        public byte LxTipoAtendimento { get; set; }
        /// <summary>
        /// Declared non-nullable but holds null until it is set, because null! only silences the
        /// compiler warning.
        /// </summary>
        public string NumeroAtendimento { get; set; } = null!;
        public string? CnpjCpf { get; set; }
        public DateTime DataAtendimento { get; set; }
        public DateTime? DataAtualizacao { get; set; }
        /// <summary>
        /// Start and end times are kept as strings, apart from the DateTime in DataAtendimento, and
        /// this class does no parsing of them.
        /// </summary>
        public string HoraInicio { get; set; } = null!;
        public string HoraFim { get; set; } = null!;
        public int QtdeMercadoriaServico { get; set; }
        public decimal ValorMercadoriaServico { get; set; }
        public decimal ValorDescontoSubtotal { get; set; }
        public decimal ValorAcrescimoSubtotal { get; set; }
        public decimal? ValorItensValePresente { get; set; }
        public decimal? ValorItensRecebimento { get; set; }
        public decimal? ValorItensPedido { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        /// <summary>
        /// Stored as given: the class does not derive it from the merchandise, discount and
        /// surcharge values, so changing ValorDescontoSubtotal leaves ValorTotal unchanged.
        /// </summary>
        public decimal ValorTotal { get; set; }
        public string? Terminal { get; set; }
        public int? IdTabPreco { get; set; }
        public int? IdOperacaoVenda { get; set; }
        public short? IdMotivoDevolucao { get; set; }
        public bool AtendimentoPorIntegracao { get; set; }
        public byte LxOrigemAtendimento { get; set; }
        public int? IdGerentePeriodo { get; set; }
        public int? IdOperadorCaixa { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
        public virtual CrmPfj? IdCrmPfjNavigation { get; set; }
        public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;
        /// <summary>
        /// Both this reference and IdOperadorCaixaNavigation point to CrmCargaLojaVendedor, through
        /// IdGerentePeriodo and IdOperadorCaixa, and both may be null.
        /// </summary>
        public virtual CrmCargaLojaVendedor? IdGerentePeriodoNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;
        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
        public virtual LjvMotivoDevolucao? IdMotivoDevolucaoNavigation { get; set; }
        public virtual LjvOperacaoVenda? IdOperacaoVendaNavigation { get; set; }
        public virtual CrmCargaLojaVendedor? IdOperadorCaixaNavigation { get; set; }
        public virtual PrdTabelaPreco? IdTabPrecoNavigation { get; set; }
        public virtual ICollection<CrmCampanhaAcaoVendum> CrmCampanhaAcaoVenda { get; set; } = null!;
        public virtual ICollection<CrmCargaLojaVendaItem> CrmCargaLojaVendaItems { get; set; } = null!;
        public virtual ICollection<CrmCargaLojaVendaPgto> CrmCargaLojaVendaPgtos { get; set; } = null!;
        public virtual ICollection<CrmCargaLojaVendaPromocao> CrmCargaLojaVendaPromocaos { get; set; } = null!;
        public virtual ICollection<CrmCargaLojaVendaVendedor> CrmCargaLojaVendaVendedors { get; set; } = null!;
        public virtual ICollection<CrmFidCpfBloqueioVendum> CrmFidCpfBloqueioVenda { get; set; } = null!;
        public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = null!;
        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; } = null!;
    }
}
