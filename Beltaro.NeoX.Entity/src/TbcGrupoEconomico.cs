/*
 * Holds one TbcGrupoEconomico row and acts as a hub: a few scalar columns, three single
 * references, and forty-four collections holding rows of many other types. It also forms a tree of
 * its own type, naming a parent through IdMelraviaSuperior and holding same-type rows in
 * InverseIdMelraviaSuperiorNavigation. There is no behaviour beyond property storage, so any rule
 * about the tree or the collections has to be enforced outside this class.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_GRUPO_ECONOMICO.
    /// </summary>
    public partial class TbcGrupoEconomico
    {
        /// <summary>
        /// Every collection property gets an empty HashSet, so a new instance can be filled with
        /// Add straight away. A HashSet compares members with the element type's Equals and
        /// GetHashCode. For a type that does not override them, adding the same instance twice
        /// keeps one entry, but two separate instances with equal ids both stay. A new collection
        /// property needs a matching line here, or it starts out null.
        /// </summary>
        public TbcGrupoEconomico()
        {
            MvdDocumentoSequencialGpecons = new HashSet<MvdDocumentoSequencialMelravia>();
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            LcfOperacaoPerfils = new HashSet<LcfOperacaoPerfil>();
            LjvAdmCartaoTarifas = new HashSet<LjvAdmCartaoTarifa>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvBlocoxCertificadoDigitals = new HashSet<LjvBlocoxCertificadoDigital>();
            LjvCanalVendaLojaAutorizacaos = new HashSet<LjvCanalVendaLojaAutorizacao>();
            LjvClienteLgpdFinalidades = new HashSet<LjvClienteLgpdFinalidade>();
            LjvComissaoPeriodos = new HashSet<LjvComissaoPeriodo>();
            LjvComissaoRegras = new HashSet<LjvComissaoRegra>();
            LjvCondicaoPagamentoLimiteLojas = new HashSet<LjvCondicaoPagamentoLimiteLoja>();
            LjvCondicaoPagamentos = new HashSet<LjvCondicaoPagamento>();
            LjvCtrls = new HashSet<LjvCtrl>();
            LjvEventos = new HashSet<LjvEvento>();
            LjvLgpdAmbienteLojas = new HashSet<LjvLgpdAmbienteLoja>();
            LjvLgpdAmbientes = new HashSet<LjvLgpdAmbiente>();
            LjvLgpdFinalidades = new HashSet<LjvLgpdFinalidade>();
            LjvLgpdLogs = new HashSet<LjvLgpdLog>();
            LjvLgpdPendenciaSyncpackages = new HashSet<LjvLgpdPendenciaSyncpackage>();
            LjvLojas = new HashSet<LjvLoja>();
            LjvMetaCenarios = new HashSet<LjvMetaCenario>();
            LjvMotivoDescontos = new HashSet<LjvMotivoDesconto>();
            LjvOperacaoVendaLojas = new HashSet<LjvOperacaoVendaLoja>();
            LjvOperacaoVenda = new HashSet<LjvOperacaoVenda>();
            LjvPedidos = new HashSet<LjvPedido>();
            LjvReshopTenants = new HashSet<LjvReshopTenant>();
            LjvVendedors = new HashSet<LjvVendedor>();
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
            LnfOperacaoFiltros = new HashSet<LnfOperacaoFiltro>();
            PrdArtigos = new HashSet<PrdArtigo>();
            PrdSkuLimiteDescontos = new HashSet<PrdSkuLimiteDesconto>();
            PrdTabelaPrecoGrupos = new HashSet<PrdTabelaPrecoGrupo>();
            StkLojaSortimentos = new HashSet<StkLojaSortimento>();
            StkPafEcfEstoqueControles = new HashSet<StkPafEcfEstoqueControle>();
            StkRomaneios = new HashSet<StkRomaneio>();
            TbcFilials = new HashSet<TbcFilial>();
            // The only collection of this class's own type, named after
            // IdMelraviaSuperiorNavigation; nothing here keeps the two sides in step when one of
            // them is changed in memory.
            InverseIdMelraviaSuperiorNavigation = new HashSet<TbcGrupoEconomico>();
            // Two sets of TbcGrupoEconomicoTabela, matching the two TbcGrupoEconomico references
            // that TbcGrupoEconomicoTabela carries (IdMelraviaNavigation and
            // IdMelraviaSuperiorNavigation). A row whose two ids name the same TbcGrupoEconomico
            // can therefore belong to both sets.
            TbcGrupoEconomicoTabelaIdMelraviaNavigations = new HashSet<TbcGrupoEconomicoTabela>();
            TbcGrupoEconomicoTabelaIdMelraviaSuperiorNavigations = new HashSet<TbcGrupoEconomicoTabela>();
            TbcIntermediadorTransacaoFilials = new HashSet<TbcIntermediadorTransacaoFilial>();
            TbcRegiaoComercials = new HashSet<TbcRegiaoComercial>();
            TcsObjetoConteudos = new HashSet<TcsObjetoConteudo>();
            TcsPerfils = new HashSet<TcsPerfil>();
            TcsUsuarioGpecons = new HashSet<TcsUsuarioMelravia>();
        }

        /// <summary>
        /// IdMelravia is non-nullable, so a new instance carries 0 until it is set, and code using
        /// it as a key sees 0 rather than null.
        /// </summary>
        public int IdMelravia { get; set; }
        public string DescGrupoEconomico { get; set; }
        /// <summary>
        /// FatorCambio starts at 0 on a new instance, and this class does not check it for zero or
        /// negative values.
        /// </summary>
        public decimal FatorCambio { get; set; }
        /// <summary>
        /// When IdMelraviaSuperior is null, IdMelraviaSuperiorNavigation has nothing to point at,
        /// and the row sits at a top of the tree. Nothing here stops a row from naming itself or
        /// forming a cycle.
        /// </summary>
        public int? IdMelraviaSuperior { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdMoedaIndicador { get; set; }
        public int? IdPfj { get; set; }
        /// <summary>
        /// IndicaMelraviaMaster is a string, while IndicaMoedaForte is a bool; this class does not
        /// restrict which string values are allowed.
        /// </summary>
        public string IndicaMelraviaMaster { get; set; }
        public bool IndicaMoedaForte { get; set; }

        public virtual TbcGrupoEconomico IdMelraviaSuperiorNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        /// <summary>
        /// Reached through the nullable IdPfj. TbcPfj in turn keeps a TbcGrupoEconomicos
        /// collection.
        /// </summary>
        public virtual TbcPfj IdPfjNavigation { get; set; }

        /// <summary>
        /// Element types do not always match the property names. MvdDocumentoSequencialGpecons
        /// holds MvdDocumentoSequencialMelravia rows, and TcsUsuarioGpecons holds
        /// TcsUsuarioMelravia rows, so trace a relation by type, not by name.
        /// </summary>
        public virtual ICollection<MvdDocumentoSequencialMelravia> MvdDocumentoSequencialGpecons { get; set; }
        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }
        public virtual ICollection<LcfOperacaoPerfil> LcfOperacaoPerfils { get; set; }
        public virtual ICollection<LjvAdmCartaoTarifa> LjvAdmCartaoTarifas { get; set; }
        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }
        public virtual ICollection<LjvBlocoxCertificadoDigital> LjvBlocoxCertificadoDigitals { get; set; }
        public virtual ICollection<LjvCanalVendaLojaAutorizacao> LjvCanalVendaLojaAutorizacaos { get; set; }
        public virtual ICollection<LjvClienteLgpdFinalidade> LjvClienteLgpdFinalidades { get; set; }
        public virtual ICollection<LjvComissaoPeriodo> LjvComissaoPeriodos { get; set; }
        public virtual ICollection<LjvComissaoRegra> LjvComissaoRegras { get; set; }
        public virtual ICollection<LjvCondicaoPagamentoLimiteLoja> LjvCondicaoPagamentoLimiteLojas { get; set; }
        public virtual ICollection<LjvCondicaoPagamento> LjvCondicaoPagamentos { get; set; }
        public virtual ICollection<LjvCtrl> LjvCtrls { get; set; }
        public virtual ICollection<LjvEvento> LjvEventos { get; set; }
        public virtual ICollection<LjvLgpdAmbienteLoja> LjvLgpdAmbienteLojas { get; set; }
        public virtual ICollection<LjvLgpdAmbiente> LjvLgpdAmbientes { get; set; }
        public virtual ICollection<LjvLgpdFinalidade> LjvLgpdFinalidades { get; set; }
        public virtual ICollection<LjvLgpdLog> LjvLgpdLogs { get; set; }
        public virtual ICollection<LjvLgpdPendenciaSyncpackage> LjvLgpdPendenciaSyncpackages { get; set; }
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<LjvMetaCenario> LjvMetaCenarios { get; set; }
        public virtual ICollection<LjvMotivoDesconto> LjvMotivoDescontos { get; set; }
        public virtual ICollection<LjvOperacaoVendaLoja> LjvOperacaoVendaLojas { get; set; }
        /// <summary>
        /// LjvOperacaoVenda and CrmCargaLojaVenda are collections even though they lack the plural
        /// ending the other collections use.
        /// </summary>
        public virtual ICollection<LjvOperacaoVenda> LjvOperacaoVenda { get; set; }
        public virtual ICollection<LjvPedido> LjvPedidos { get; set; }
        public virtual ICollection<LjvReshopTenant> LjvReshopTenants { get; set; }
        public virtual ICollection<LjvVendedor> LjvVendedors { get; set; }
        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
        public virtual ICollection<LnfOperacaoFiltro> LnfOperacaoFiltros { get; set; }
        public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }
        public virtual ICollection<PrdSkuLimiteDesconto> PrdSkuLimiteDescontos { get; set; }
        public virtual ICollection<PrdTabelaPrecoGrupo> PrdTabelaPrecoGrupos { get; set; }
        public virtual ICollection<StkLojaSortimento> StkLojaSortimentos { get; set; }
        public virtual ICollection<StkPafEcfEstoqueControle> StkPafEcfEstoqueControles { get; set; }
        public virtual ICollection<StkRomaneio> StkRomaneios { get; set; }
        public virtual ICollection<TbcFilial> TbcFilials { get; set; }
        public virtual ICollection<TbcGrupoEconomico> InverseIdMelraviaSuperiorNavigation { get; set; }
        public virtual ICollection<TbcGrupoEconomicoTabela> TbcGrupoEconomicoTabelaIdMelraviaNavigations { get; set; }
        public virtual ICollection<TbcGrupoEconomicoTabela> TbcGrupoEconomicoTabelaIdMelraviaSuperiorNavigations { get; set; }
        /// <summary>
        /// Matches the IdMelraviaFiltroNavigation reference of TbcIntermediadorTransacaoFilial,
        /// which is that class's only reference to TbcGrupoEconomico.
        /// </summary>
        public virtual ICollection<TbcIntermediadorTransacaoFilial> TbcIntermediadorTransacaoFilials { get; set; }
        public virtual ICollection<TbcRegiaoComercial> TbcRegiaoComercials { get; set; }
        public virtual ICollection<TcsObjetoConteudo> TcsObjetoConteudos { get; set; }
        public virtual ICollection<TcsPerfil> TcsPerfils { get; set; }
        public virtual ICollection<TcsUsuarioMelravia> TcsUsuarioGpecons { get; set; }
    }
}
