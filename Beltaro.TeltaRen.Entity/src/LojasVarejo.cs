/*
 * Holds the configuration of one retail store: ticket and document sequences, manager names and
 * codes, passwords, many behavior flags and default accounting entries. It is the hub for
 * terminals, sellers and fiscal notes, exposing LojaTerminais, LojaVendedores and two
 * LojaNotaFiscal collections, and it reaches its Filial through FilialNav. The flags use several
 * types (bool, short?, int? and byte?), so on a new instance each nullable flag reads null and
 * each bool reads false.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojasVarejo
{
    /// <summary>
    /// Matches LojaTerminai.CodigoFilial, whose CodigoFilialNavigation points back to this store.
    /// </summary>
    public string CodigoFilial { get; set; } = null!;

    public string Filial { get; set; } = null!;

    /// <summary>
    /// SequenciaTiket and SequenciaTicket are two separate properties; writing one leaves the other
    /// unchanged.
    /// </summary>
    public string SequenciaTiket { get; set; } = null!;

    public string GerentePeriodo { get; set; } = null!;

    public string BeneficiarioChq { get; set; } = null!;

    public string CidadeChq { get; set; } = null!;

    /// <summary>
    /// Stored as plain strings, as are SenhaTecnica and SenhaVenda; no format or length is checked
    /// here.
    /// </summary>
    public string SenhaDesistenciaVenda { get; set; } = null!;

    public bool NaoEnviaEstoque { get; set; }

    public string SequenciaReserva { get; set; } = null!;

    public string SequenciaSaidas { get; set; } = null!;

    public string SequenciaEntradas { get; set; } = null!;

    public string SequenciaClientes { get; set; } = null!;

    public bool NaoGeraGiro { get; set; }

    public short? UsaCpfRgOuCodigo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// A decimal?, like DescPgtoAvista and LimitePgtoChq, so null stays distinct from 0.
    /// </summary>
    public decimal? PermanenciaTroco { get; set; }

    public bool MostraFotos { get; set; }

    public bool TiraFoto { get; set; }

    public bool ValidaProduto { get; set; }

    public bool AbreVendaVendedor { get; set; }

    public bool PedeSenhaVend { get; set; }

    public bool CpfObrigatorio { get; set; }

    public bool ImprimeItemLancado { get; set; }

    public bool AcumulaItemVenda { get; set; }

    public bool SuspVenda { get; set; }

    public bool TrocaVoltaVenda { get; set; }

    public bool ListaTipoPgtoTicket { get; set; }

    public bool SenhaDesconto { get; set; }

    public bool DescCentavos { get; set; }

    public bool FixaDesconto { get; set; }

    public bool ParcelasMesmoDia { get; set; }

    public bool EntSaiCbar { get; set; }

    public bool ObrigaTitulo { get; set; }

    public bool RodizioFotos { get; set; }

    public bool DatasResumos { get; set; }

    public bool DatasVendedores { get; set; }

    public bool DestacaTroca { get; set; }

    public bool DescontaTroca { get; set; }

    /// <summary>
    /// An int?, like MostraNoTicket and PergImpTickets, so these settings can be null, 0 or any
    /// other number rather than just true or false.
    /// </summary>
    public int? MostraTicket { get; set; }

    public string SequenciaTicket { get; set; } = null!;

    public int? PergImpRomaneios { get; set; }

    public int? MostraNoTicket { get; set; }

    public int? ImprimeTicketsSuspensos { get; set; }

    public int? PergImpTickets { get; set; }

    public string MascaraCodigo { get; set; } = null!;

    public bool JanelaTroco { get; set; }

    public int? PrevisaoRetorno { get; set; }

    public bool AlteraNaLoja { get; set; }

    public bool ParametroPorLoja { get; set; }

    public string NomeGerenteLoja { get; set; } = null!;

    public string CodGerenteLoja { get; set; } = null!;

    public string CodGerentePeriodo { get; set; } = null!;

    public string NomeGerentePeriodo { get; set; } = null!;

    public bool OcultarFaixaPgto { get; set; }

    public string SenhaTecnica { get; set; } = null!;

    public bool ControlaBaixas { get; set; }

    public short? UsaTicket { get; set; }

    public short? SaldoInicial { get; set; }

    public short? AceitaMaisPeriodos { get; set; }

    public short? ImpNotaCupom { get; set; }

    public short? PergPermiteEst { get; set; }

    public short? DescCentavosVend { get; set; }

    public short? MostraEst { get; set; }

    public short? EntNumticket { get; set; }

    public string SenhaVenda { get; set; } = null!;

    public string ComandoExclusao { get; set; } = null!;

    public short? MovimentaCaixaFechado { get; set; }

    public decimal? DescPgtoAvista { get; set; }

    public short? LancaAcres { get; set; }

    public short? TicketAgrupado { get; set; }

    public short? ValidaCheque { get; set; }

    public int? PergFuncionario { get; set; }

    public short? PermiteEntFornec { get; set; }

    public int? FuncPorFora { get; set; }

    public decimal? LimitePgtoChq { get; set; }

    public int? LancamentoPadrao { get; set; }

    /// <summary>
    /// PermiteFunc through SugereAdmDesabilita are byte?, so each holds null or a value from 0 to
    /// 255.
    /// </summary>
    public byte? PermiteFunc { get; set; }

    public byte? NaoImpProdTransito { get; set; }

    public byte? EntradaTransito { get; set; }

    public byte? SugereAdm { get; set; }

    public byte? SugereAdmDesabilita { get; set; }

    public decimal? AliquotaImpFiscal { get; set; }

    public bool HabDescTroca { get; set; }

    public bool JogaParaSegunda { get; set; }

    public bool Automatica { get; set; }

    /// <summary>
    /// LancamentoPadraoImpostos and LancamentoPadraoImposto are distinct int? values; setting one
    /// does not change the other.
    /// </summary>
    public int? LancamentoPadraoImpostos { get; set; }

    public int? LancamentoPadraoImposto { get; set; }

    public int? LxStatusLoja { get; set; }

    /// <summary>
    /// This is an int?, as is SequenciaVendaSat, while the other Sequencia fields are strings, so
    /// numeric and text sequences cannot be compared directly.
    /// </summary>
    public int? SequenciaPedido { get; set; }

    public string SequenciaFatura { get; set; } = null!;

    public string SequenciaRecibo { get; set; } = null!;

    public string SequenciaPreVenda { get; set; } = null!;

    public string SequenciaDav { get; set; } = null!;

    public int? SequenciaVendaSat { get; set; }

    public int? LancamentoPadraoCancelamentoB2c { get; set; }

    public int? LancamentoPadraoDevolDinheiro { get; set; }

    public int? LancamentoPadraoEstornoCartao { get; set; }

    public bool IndicaFilialEcommerce { get; set; }

    /// <summary>
    /// Separate from LojaNotaFiscalCodigoFilialNavigations: one is named for a destination store
    /// field and the other for the store field, and both start as empty lists.
    /// </summary>
    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscalCodigoFilialDestinoNavigations { get; set; } = new List<LojaNotaFiscal>();

    public virtual ICollection<LojaNotaFiscal> LojaNotaFiscalCodigoFilialNavigations { get; set; } = new List<LojaNotaFiscal>();

    public virtual ICollection<LojaTerminai> LojaTerminais { get; set; } = new List<LojaTerminai>();

    public virtual ICollection<LojaVendedore> LojaVendedores { get; set; } = new List<LojaVendedore>();

    /// <summary>
    /// Starts as null despite the non-nullable type, unlike the collections above, which start as
    /// empty lists; the Filial string is a separate value.
    /// </summary>
    public virtual Filial FilialNav { get; set; } = null!;
}
