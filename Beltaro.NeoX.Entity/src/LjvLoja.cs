/*
 * Represents one store row. It holds identity, address, flags and dates, and it links through
 * foreign keys to its group, filial, sales channel and several optional configuration tables. Each
 * non-nullable key is paired with a navigation initialised to null!, and each nullable key is
 * paired with a nullable navigation. The long list of collections is the inverse side of tables
 * that reference this store. Every collection starts as an empty HashSet, so callers can add to it
 * without checking for null. Several target types appear twice because they reference the store
 * through two different keys.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvLoja
{
    public int IdBeltaro { get; set; }

    public int IdLoja { get; set; }

    /// <summary>
    /// Required, matching the non-nullable IdMelraviaNavigation; the Lgpd entities and
    /// TbcGrupoEconomico links elsewhere use the same key.
    /// </summary>
    public int IdMelravia { get; set; }

    public int IdFilialPfj { get; set; }

    public string CodLoja { get; set; } = null!;

    public string DescLoja { get; set; } = null!;

    public int? IdBandeiraRede { get; set; }

    public int? IdRegiaoComercial { get; set; }

    /// <summary>
    /// Required channel key. Its navigation is typed LjvCanalVendum, so search for that name rather
    /// than LjvCanalVenda.
    /// </summary>
    public int IdLjvCanalVenda { get; set; }

    public int? IdCep { get; set; }

    /// <summary>
    /// Nullable int; an unknown area is null rather than 0.
    /// </summary>
    public int? AreaM2 { get; set; }

    /// <summary>
    /// The Fator fields are nullable bytes, so each one is limited to 0–255 and null means not set.
    /// </summary>
    public byte? FatorP { get; set; }

    public byte? FatorQ { get; set; }

    public byte? FatorF { get; set; }

    public byte? FatorS { get; set; }

    public byte? FatorW { get; set; }

    public byte? FatorE { get; set; }

    public DateTime? DataAbertura { get; set; }

    public DateTime? DataFechamento { get; set; }

    public bool IndicaSomenteCrm { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataInativacao { get; set; }

    public DateTime? DataReativacao { get; set; }

    /// <summary>
    /// Non-nullable, so a store created without assigning it keeps default(DateTime), 0001-01-01
    /// 00:00:00; the same applies to DataAtualizacao.
    /// </summary>
    public DateTime DataCadastro { get; set; }

    public DateTime DataAtualizacao { get; set; }

    public bool IndicaFranquia { get; set; }

    public bool IndicaEcommerce { get; set; }

    public string? Cep { get; set; }

    /// <summary>
    /// Decimal keeps the coordinate exact as stored. Latitude and Longitude are each nullable on
    /// their own, so a store can have only one of them set.
    /// </summary>
    public decimal? Latitude { get; set; }

    public decimal? Longitude { get; set; }

    public string? TipoLogradouro { get; set; }

    public string? Logradouro { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public string? Cidade { get; set; }

    public string? DescUf { get; set; }

    public string? DescPais { get; set; }

    public string? Ddd { get; set; }

    public string? Telefone { get; set; }

    public string? EnderecoIp { get; set; }

    /// <summary>
    /// IdAgrupamentoSortimento and IdAgrupamentoComercial both reference LjvLojaAgrupamento, so
    /// each needs its own relationship mapping; they surface there as two separate LjvLoja
    /// collections.
    /// </summary>
    public int? IdAgrupamentoSortimento { get; set; }

    public int? IdAgrupamentoComercial { get; set; }

    public int? IdTabPrecoCompra { get; set; }

    public int? IdStkDeposito { get; set; }

    public int? IdOperacaoFinalidadePrincipal { get; set; }

    public int? IdCondicaoPagamentoPedidoCompra { get; set; }

    public virtual LjvLojaAgrupamento? IdAgrupamentoComercialNavigation { get; set; }

    public virtual LjvLojaAgrupamento? IdAgrupamentoSortimentoNavigation { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual LnfCondicaoPagamento? IdCondicaoPagamentoPedidoCompraNavigation { get; set; }

    /// <summary>
    /// Required navigation initialised with null!; it stays null after construction until it is
    /// loaded or assigned.
    /// </summary>
    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual LjvCanalVendum IdLjvCanalVendaNavigation { get; set; } = null!;

    public virtual LcfOperacaoFinalidade? IdOperacaoFinalidadePrincipalNavigation { get; set; }

    public virtual TbcRegiaoComercial? IdRegiaoComercialNavigation { get; set; }

    public virtual StkDeposito? IdStkDepositoNavigation { get; set; }

    public virtual PrdTabelaPreco? IdTabPrecoCompraNavigation { get; set; }

    /// <summary>
    /// The collections from here to the end are inverse navigations and are populated only when the
    /// related rows are loaded or added.
    /// </summary>
    public virtual ICollection<CrmCampanhaAcaoLimitador> CrmCampanhaAcaoLimitadors { get; set; } = new HashSet<CrmCampanhaAcaoLimitador>();

    public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; } = new HashSet<CrmCargaLojaVendum>();

    public virtual ICollection<CrmCarteira> CrmCarteiras { get; set; } = new HashSet<CrmCarteira>();

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new HashSet<CrmFidLancamento>();

    public virtual ICollection<CrmFidPedidoResgateBrinde> CrmFidPedidoResgateBrindes { get; set; } = new HashSet<CrmFidPedidoResgateBrinde>();

    public virtual ICollection<CrmFidProgramaFilial> CrmFidProgramaFilials { get; set; } = new HashSet<CrmFidProgramaFilial>();

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; } = new HashSet<CrmPfj>();

    public virtual ICollection<LjvAdmCartaoTarifa> LjvAdmCartaoTarifas { get; set; } = new HashSet<LjvAdmCartaoTarifa>();

    public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; } = new HashSet<LjvAtendimento>();

    public virtual ICollection<LjvCanalVendaLojaAutorizacao> LjvCanalVendaLojaAutorizacaos { get; set; } = new HashSet<LjvCanalVendaLojaAutorizacao>();

    public virtual ICollection<LjvComissaoPeriodoLoja> LjvComissaoPeriodoLojas { get; set; } = new HashSet<LjvComissaoPeriodoLoja>();

    public virtual ICollection<LjvComissaoRegraBase> LjvComissaoRegraBases { get; set; } = new HashSet<LjvComissaoRegraBase>();

    public virtual ICollection<LjvComissaoRegraOperacao> LjvComissaoRegraOperacaos { get; set; } = new HashSet<LjvComissaoRegraOperacao>();

    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; } = new HashSet<LjvComissaoRegraProduto>();

    public virtual ICollection<LjvComissaoRegraPromocao> LjvComissaoRegraPromocaos { get; set; } = new HashSet<LjvComissaoRegraPromocao>();

    public virtual ICollection<LjvComissaoRegraTipoPgto> LjvComissaoRegraTipoPgtos { get; set; } = new HashSet<LjvComissaoRegraTipoPgto>();

    public virtual ICollection<LjvCondicaoPagamentoLimiteLoja> LjvCondicaoPagamentoLimiteLojas { get; set; } = new HashSet<LjvCondicaoPagamentoLimiteLoja>();

    public virtual ICollection<LjvCtrl> LjvCtrls { get; set; } = new HashSet<LjvCtrl>();

    public virtual ICollection<LjvDashboardLoja> LjvDashboardLojas { get; set; } = new HashSet<LjvDashboardLoja>();

    public virtual ICollection<LjvEcf> LjvEcfs { get; set; } = new HashSet<LjvEcf>();

    public virtual ICollection<LjvEvento> LjvEventos { get; set; } = new HashSet<LjvEvento>();

    public virtual ICollection<LjvGiftCardParceiroAcesso> LjvGiftCardParceiroAcessos { get; set; } = new HashSet<LjvGiftCardParceiroAcesso>();

    public virtual ICollection<LjvGiftCardTransacao> LjvGiftCardTransacaos { get; set; } = new HashSet<LjvGiftCardTransacao>();

    /// <summary>
    /// Inverse of LjvLgpdAmbienteLoja.IdLoja, which is required. LjvLgpdLogs below pairs with the
    /// nullable LjvLgpdLog.IdLoja.
    /// </summary>
    public virtual ICollection<LjvLgpdAmbienteLoja> LjvLgpdAmbienteLojas { get; set; } = new HashSet<LjvLgpdAmbienteLoja>();

    public virtual ICollection<LjvLgpdLog> LjvLgpdLogs { get; set; } = new HashSet<LjvLgpdLog>();

    public virtual ICollection<LjvLojaAtributo> LjvLojaAtributos { get; set; } = new HashSet<LjvLojaAtributo>();

    public virtual ICollection<LjvLojaHorario> LjvLojaHorarios { get; set; } = new HashSet<LjvLojaHorario>();

    public virtual ICollection<LjvLojaTransfFilial> LjvLojaTransfFilials { get; set; } = new HashSet<LjvLojaTransfFilial>();

    public virtual ICollection<LjvLoteBancoLojaArquivo> LjvLoteBancoLojaArquivos { get; set; } = new HashSet<LjvLoteBancoLojaArquivo>();

    public virtual ICollection<LjvMetaPeriodo> LjvMetaPeriodos { get; set; } = new HashSet<LjvMetaPeriodo>();

    public virtual ICollection<LjvMetaValor> LjvMetaValors { get; set; } = new HashSet<LjvMetaValor>();

    public virtual ICollection<LjvOperacaoVendaLoja> LjvOperacaoVendaLojas { get; set; } = new HashSet<LjvOperacaoVendaLoja>();

    public virtual ICollection<LjvPedido> LjvPedidos { get; set; } = new HashSet<LjvPedido>();

    public virtual ICollection<LjvRegraFiscalSku> LjvRegraFiscalSkus { get; set; } = new HashSet<LjvRegraFiscalSku>();

    public virtual ICollection<LjvTerminal> LjvTerminals { get; set; } = new HashSet<LjvTerminal>();

    public virtual ICollection<LjvVendedorLoja> LjvVendedorLojas { get; set; } = new HashSet<LjvVendedorLoja>();

    public virtual ICollection<LjvVendedor> LjvVendedors { get; set; } = new HashSet<LjvVendedor>();

    public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; } = new HashSet<LnfCondicaoPagamentoFiltro>();

    public virtual ICollection<PrdRemarcacaoFilial> PrdRemarcacaoFilials { get; set; } = new HashSet<PrdRemarcacaoFilial>();

    public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; } = new HashSet<PrdRemarcacao>();

    public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricos { get; set; } = new HashSet<PrdSkuPrecoHistorico>();

    public virtual ICollection<PrdSkuPreco> PrdSkuPrecos { get; set; } = new HashSet<PrdSkuPreco>();

    public virtual ICollection<PrdTabelaPrecoLoja> PrdTabelaPrecoLojas { get; set; } = new HashSet<PrdTabelaPrecoLoja>();

    public virtual ICollection<StkDeposito> StkDepositos { get; set; } = new HashSet<StkDeposito>();

    /// <summary>
    /// Both StkLojaSortimentoFiltroLoja collections target the same type through different keys;
    /// this one uses the IdLojaEspelho key, as its name shows.
    /// </summary>
    public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaEspelhoNavigations { get; set; } = new HashSet<StkLojaSortimentoFiltroLoja>();

    public virtual ICollection<StkLojaSortimentoFiltroLoja> StkLojaSortimentoFiltroLojaIdLojaNavigations { get; set; } = new HashSet<StkLojaSortimentoFiltroLoja>();

    /// <summary>
    /// Both StkLojaSortimentoSku collections target the same type; one pairs with IdLoja and the
    /// other with IdLojaOrigRemanejamento, so a single SKU row can appear in two stores' lists.
    /// </summary>
    public virtual ICollection<StkLojaSortimentoSku> StkLojaSortimentoSkuIdLojaNavigations { get; set; } = new HashSet<StkLojaSortimentoSku>();

    public virtual ICollection<StkLojaSortimentoSku> StkLojaSortimentoSkuIdLojaOrigRemanejamentoNavigations { get; set; } = new HashSet<StkLojaSortimentoSku>();

    public virtual ICollection<StkRomaneioAjusteIntegracao> StkRomaneioAjusteIntegracaos { get; set; } = new HashSet<StkRomaneioAjusteIntegracao>();

    /// <summary>
    /// StkRomaneio is referenced twice: once as destination store and once through IdLoja in the
    /// next collection.
    /// </summary>
    public virtual ICollection<StkRomaneio> StkRomaneioIdLojaDestinos { get; set; } = new HashSet<StkRomaneio>();

    public virtual ICollection<StkRomaneio> StkRomaneioIdLojas { get; set; } = new HashSet<StkRomaneio>();

    public virtual ICollection<TbcIntermediadorTransacaoFilial> TbcIntermediadorTransacaoFilials { get; set; } = new HashSet<TbcIntermediadorTransacaoFilial>();

    /// <summary>
    /// Uses a List suffix instead of the plural form above. Its counterpart on LjvLojaIntegracao is
    /// the navigation named IdLjvLoja.
    /// </summary>
    public virtual ICollection<LjvLojaIntegracao> LjvLojaIntegracaoList { get; set; } = new HashSet<LjvLojaIntegracao>();
}
