/*
 * Maps a bandeira row with a code, a description, and registration and update dates. It is the
 * parent side of many CRM, store, product, stock and access-profile tables. Every relation here is
 * a collection, and the class holds no reference to a single other row. The constructor fills each
 * collection with an empty HashSet, so code walking a newly built object sees empty sets rather
 * than null. On a loaded object, a collection holds only the rows loaded into it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_BANDEIRA_REDE.
    /// </summary>
    public partial class TbcBandeiraRede
    {
        /// <summary>
        /// Creates 45 empty sets, one for each collection property below. A new collection property
        /// needs its own line here, or it starts null.
        /// </summary>
        public TbcBandeiraRede()
        {
            // The CRM-side sets come first, from CrmBandeiraMailMarketings to CrmTipoClientes, 22
            // in all.
            CrmBandeiraMailMarketings = new HashSet<CrmBandeiraMailMarketing>();
            CrmBandeiraRedeCredencialParceiroEnvios = new HashSet<CrmBandeiraRedeCredencialParceiroEnvio>();
            CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
            CrmCampanhas = new HashSet<CrmCampanha>();
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            CrmCategoriaCustomizada = new HashSet<CrmCategoriaCustomizadum>();
            CrmCategoriaFaixaFrequencia = new HashSet<CrmCategoriaFaixaFrequencium>();
            CrmCategoriaFaixaRecencia = new HashSet<CrmCategoriaFaixaRecencium>();
            CrmCategoriaFaixaValors = new HashSet<CrmCategoriaFaixaValor>();
            CrmCategoria = new HashSet<CrmCategorium>();
            CrmClassificacaoClientes = new HashSet<CrmClassificacaoCliente>();
            CrmContaBandeiraCicloDeVida = new HashSet<CrmContaBandeiraCicloDeVidum>();
            CrmCorrecaoValoresRfvs = new HashSet<CrmCorrecaoValoresRfv>();
            CrmFaixaEtaria = new HashSet<CrmFaixaEtarium>();
            CrmFaixaRenda = new HashSet<CrmFaixaRendum>();
            CrmFidProgramas = new HashSet<CrmFidPrograma>();
            CrmLista = new HashSet<CrmListum>();
            CrmParametroRedeValors = new HashSet<CrmParametroRedeValor>();
            CrmPfjs = new HashSet<CrmPfj>();
            CrmSegmentoClientes = new HashSet<CrmSegmentoCliente>();
            CrmSubtipoClientes = new HashSet<CrmSubtipoCliente>();
            CrmTipoClientes = new HashSet<CrmTipoCliente>();
            // The Ljv sets follow, from LjvClienteLgpdFinalidades to LjvReshopTenants, 16 in all.
            LjvClienteLgpdFinalidades = new HashSet<LjvClienteLgpdFinalidade>();
            LjvComissaoPeriodos = new HashSet<LjvComissaoPeriodo>();
            LjvComissaoRegras = new HashSet<LjvComissaoRegra>();
            LjvCondicaoPagamentos = new HashSet<LjvCondicaoPagamento>();
            LjvEventos = new HashSet<LjvEvento>();
            LjvLgpdAmbienteLojas = new HashSet<LjvLgpdAmbienteLoja>();
            LjvLgpdAmbientes = new HashSet<LjvLgpdAmbiente>();
            LjvLgpdFinalidades = new HashSet<LjvLgpdFinalidade>();
            LjvLgpdLogs = new HashSet<LjvLgpdLog>();
            LjvLgpdPendenciaSyncpackages = new HashSet<LjvLgpdPendenciaSyncpackage>();
            LjvLojas = new HashSet<LjvLoja>();
            LjvMotivoCancelamentoBandeiras = new HashSet<LjvMotivoCancelamentoBandeira>();
            LjvMotivoDescontoBandeiras = new HashSet<LjvMotivoDescontoBandeira>();
            LjvMotivoDevolucaoBandeiras = new HashSet<LjvMotivoDevolucaoBandeira>();
            LjvOperacaoVenda = new HashSet<LjvOperacaoVenda>();
            LjvReshopTenants = new HashSet<LjvReshopTenant>();
            // Four product sets.
            PrdArtigoBandeiras = new HashSet<PrdArtigoBandeira>();
            PrdCatalogos = new HashSet<PrdCatalogo>();
            PrdMercadologicoBandeiras = new HashSet<PrdMercadologicoBandeira>();
            PrdTabelaPrecos = new HashSet<PrdTabelaPreco>();
            // One stock set, then two Tcs sets for profile and user links.
            StkLojaSortimentos = new HashSet<StkLojaSortimento>();
            TcsPerfilBandeiraRedes = new HashSet<TcsPerfilBandeiraRede>();
            TcsUsuarioBandeiraRedes = new HashSet<TcsUsuarioBandeiraRede>();
        }

        /// <summary>
        /// The row id. IdBeltaro below is a separate required int.
        /// </summary>
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// Code and description are plain strings and start null on a new object.
        /// </summary>
        public string CodBandeiraRede { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime values, so a new object holds DateTime.MinValue in
        /// each until they are set.
        /// </summary>
        public DateTime DataAtualizacao { get; set; }
        public DateTime DataCadastro { get; set; }
        public string DescBandeiraRede { get; set; }
        public int IdBeltaro { get; set; }

        /// <summary>
        /// The collections are virtual, so a proxy subclass can override them. On a plain instance,
        /// they hold only what code or the context put in.
        /// </summary>
        public virtual ICollection<CrmBandeiraMailMarketing> CrmBandeiraMailMarketings { get; set; }
        public virtual ICollection<CrmBandeiraRedeCredencialParceiroEnvio> CrmBandeiraRedeCredencialParceiroEnvios { get; set; }
        public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; }
        public virtual ICollection<CrmCampanha> CrmCampanhas { get; set; }
        /// <summary>
        /// CrmCargaLojaVenda, CrmCategoria, CrmLista and LjvOperacaoVenda do not follow the plural
        /// pattern of their neighbours, and callers must use them as they are spelled.
        /// </summary>
        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }
        public virtual ICollection<CrmCategoriaCustomizadum> CrmCategoriaCustomizada { get; set; }
        public virtual ICollection<CrmCategoriaFaixaFrequencium> CrmCategoriaFaixaFrequencia { get; set; }
        public virtual ICollection<CrmCategoriaFaixaRecencium> CrmCategoriaFaixaRecencia { get; set; }
        public virtual ICollection<CrmCategoriaFaixaValor> CrmCategoriaFaixaValors { get; set; }
        public virtual ICollection<CrmCategorium> CrmCategoria { get; set; }
        public virtual ICollection<CrmClassificacaoCliente> CrmClassificacaoClientes { get; set; }
        public virtual ICollection<CrmContaBandeiraCicloDeVidum> CrmContaBandeiraCicloDeVida { get; set; }
        public virtual ICollection<CrmCorrecaoValoresRfv> CrmCorrecaoValoresRfvs { get; set; }
        public virtual ICollection<CrmFaixaEtarium> CrmFaixaEtaria { get; set; }
        public virtual ICollection<CrmFaixaRendum> CrmFaixaRenda { get; set; }
        public virtual ICollection<CrmFidPrograma> CrmFidProgramas { get; set; }
        public virtual ICollection<CrmListum> CrmLista { get; set; }
        public virtual ICollection<CrmParametroRedeValor> CrmParametroRedeValors { get; set; }
        public virtual ICollection<CrmPfj> CrmPfjs { get; set; }
        public virtual ICollection<CrmSegmentoCliente> CrmSegmentoClientes { get; set; }
        public virtual ICollection<CrmSubtipoCliente> CrmSubtipoClientes { get; set; }
        public virtual ICollection<CrmTipoCliente> CrmTipoClientes { get; set; }
        public virtual ICollection<LjvClienteLgpdFinalidade> LjvClienteLgpdFinalidades { get; set; }
        public virtual ICollection<LjvComissaoPeriodo> LjvComissaoPeriodos { get; set; }
        public virtual ICollection<LjvComissaoRegra> LjvComissaoRegras { get; set; }
        public virtual ICollection<LjvCondicaoPagamento> LjvCondicaoPagamentos { get; set; }
        public virtual ICollection<LjvEvento> LjvEventos { get; set; }
        /// <summary>
        /// LjvLgpdAmbienteLojas and LjvLgpdLogs also appear on TbcFilial, so each of those rows
        /// relates both to a bandeira and to a filial.
        /// </summary>
        public virtual ICollection<LjvLgpdAmbienteLoja> LjvLgpdAmbienteLojas { get; set; }
        public virtual ICollection<LjvLgpdAmbiente> LjvLgpdAmbientes { get; set; }
        public virtual ICollection<LjvLgpdFinalidade> LjvLgpdFinalidades { get; set; }
        public virtual ICollection<LjvLgpdLog> LjvLgpdLogs { get; set; }
        public virtual ICollection<LjvLgpdPendenciaSyncpackage> LjvLgpdPendenciaSyncpackages { get; set; }
        /// <summary>
        /// LjvLoja rows also appear under TbcFilial.LjvLojas, so a store row links both to a
        /// bandeira and to a filial.
        /// </summary>
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<LjvMotivoCancelamentoBandeira> LjvMotivoCancelamentoBandeiras { get; set; }
        public virtual ICollection<LjvMotivoDescontoBandeira> LjvMotivoDescontoBandeiras { get; set; }
        public virtual ICollection<LjvMotivoDevolucaoBandeira> LjvMotivoDevolucaoBandeiras { get; set; }
        public virtual ICollection<LjvOperacaoVenda> LjvOperacaoVenda { get; set; }
        public virtual ICollection<LjvReshopTenant> LjvReshopTenants { get; set; }
        public virtual ICollection<PrdArtigoBandeira> PrdArtigoBandeiras { get; set; }
        public virtual ICollection<PrdCatalogo> PrdCatalogos { get; set; }
        public virtual ICollection<PrdMercadologicoBandeira> PrdMercadologicoBandeiras { get; set; }
        /// <summary>
        /// PrdTabelaPreco is also reached from TbcClienteAtacado through IdTabPreco.
        /// </summary>
        public virtual ICollection<PrdTabelaPreco> PrdTabelaPrecos { get; set; }
        public virtual ICollection<StkLojaSortimento> StkLojaSortimentos { get; set; }
        public virtual ICollection<TcsPerfilBandeiraRede> TcsPerfilBandeiraRedes { get; set; }
        public virtual ICollection<TcsUsuarioBandeiraRede> TcsUsuarioBandeiraRedes { get; set; }
    }
}
