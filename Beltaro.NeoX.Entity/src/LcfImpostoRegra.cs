/*
 * Entity for one tax rule keyed by a long id. Scalar columns hold rates, percentages, the
 * VigenciaDe/VigenciaAte dates and Pontuacao. Nullable foreign keys link optional criteria, and
 * four non-nullable keys tie the rule to its imposto, CST, modalidade base and operação. Each
 * foreign key that has a navigation pairs with one reference property. Three of the child types
 * shown (Autoriza, Ncm, Operacao) point back through a long IdImpostoRegra.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA.
/// </summary>
public partial class LcfImpostoRegra
{
    /// <summary>
    /// The child collections start empty rather than null, so a new rule can be given children
    /// before it is saved and can be enumerated safely.
    /// </summary>
    public LcfImpostoRegra()
    {
        LcfImpostoRegraAutorizas = new HashSet<LcfImpostoRegraAutoriza>();
        LcfImpostoRegraNcms = new HashSet<LcfImpostoRegraNcm>();
        LcfImpostoRegraOperacaos = new HashSet<LcfImpostoRegraOperacao>();
        LnfNotaFiscalItemEntradaImpostos = new HashSet<LnfNotaFiscalItemEntradaImposto>();
        LnfNotaFiscalItemSaidaImpostos = new HashSet<LnfNotaFiscalItemSaidaImposto>();
    }

    /// <summary>
    /// The key is long, so every shown entity that references it (Autoriza, Ncm, Operacao, Local)
    /// also uses long. LcfImpostoRegraBkp stores it as int? and cannot hold ids above
    /// 2,147,483,647.
    /// </summary>
    public long IdImpostoRegra { get; set; }

    public decimal? AliquotaImposto { get; set; }

    /// <summary>
    /// The Inicial/Final pairs for classif fiscal and CEST are stored both as codes and as ids.
    /// Nothing in this class keeps a code in step with its id, so a change to one must be made to
    /// the other as well.
    /// </summary>
    public string? CodClassifFiscalFinal { get; set; }

    public string? CodClassifFiscalInicial { get; set; }

    public string? DescImpostoRegra { get; set; }

    public string? CodCestFinal { get; set; }

    public string? CodCestInicial { get; set; }

    public int? IdAgrupadorRegraFilial { get; set; }

    public int? IdAgrupadorRegraPfj { get; set; }

    /// <summary>
    /// IdCestInicial and IdCestFinal are plain ids with no navigation property in this class,
    /// unlike the classif fiscal pair.
    /// </summary>
    public int? IdCestInicial { get; set; }

    public int? IdCestFinal { get; set; }

    public int? IdAgrupadorRegraPrd { get; set; }

    /// <summary>
    /// All three CFOP ids reference LcfCodigoFiscalOperacao. Because one table is targeted three
    /// times, each id is tied to its own IdCfop...Navigation, and EF Core has to be told which id
    /// goes with which navigation.
    /// </summary>
    public short? IdCfopExterior { get; set; }

    public short? IdCfopInterestadual { get; set; }

    public short? IdCfopObrigatorio { get; set; }

    public short? IdClassifFiscalFinal { get; set; }

    public short? IdClassifFiscalInicial { get; set; }

    /// <summary>
    /// A byte? holds 0 to 255 or null. An int from elsewhere needs an explicit cast, and in an
    /// unchecked context 256 becomes 0.
    /// </summary>
    public byte? IdCodOrigemMercadoria { get; set; }

    public int? IdCodigoBeneficioFiscal { get; set; }

    public int? IdEnquadramentoLegal { get; set; }

    public short? IdFinalidadeItemFiscal { get; set; }

    public short? IdFinalidadeOperacao { get; set; }

    public short? IdFinalidadeStkMov { get; set; }

    public int? IdFormula { get; set; }

    /// <summary>
    /// IdImposto, IdImpostoCst, IdImpostoModalidadeBase and IdOperacao are the only non-nullable
    /// foreign keys. Their default of 0 is saved as 0, not null, so each must be set before saving.
    /// </summary>
    public short IdImposto { get; set; }

    public short IdImpostoCst { get; set; }

    /// <summary>
    /// Short, matching LcfImpostoModalidadeBase.IdImpostoModalidadeBase. That entity's
    /// LcfImpostoRegras collection is the other side of IdImpostoModalidadeBaseNavigation.
    /// </summary>
    public short IdImpostoModalidadeBase { get; set; }

    public int? IdImpostoRegraOrigem { get; set; }

    /// <summary>
    /// Both indicator ids point at LcfIndicadorFiscalPfj. Its
    /// LcfImpostoRegraIdIndicadorFiscalFilialNavigations and
    /// LcfImpostoRegraIdIndicadorFiscalPfjNavigations collections are the inverse sides of the
    /// Filial and Pfj navigations here.
    /// </summary>
    public int? IdIndicadorFiscalFilial { get; set; }

    public int? IdIndicadorFiscalPfj { get; set; }

    public int? IdBeltaroLocal { get; set; }

    public int? IdBeltaroLocalOrigem { get; set; }

    public int? IdMotivoDesoneracao { get; set; }

    public int? IdMunicipioDestino { get; set; }

    public int? IdMunicipioOrigem { get; set; }

    public int? IdNaturezaReceita { get; set; }

    /// <summary>
    /// This is the single required operação. LcfImpostoRegraOperacaos holds further operation rows
    /// for the rule, each with its own IdOperacao and optional IdFinalidade.
    /// </summary>
    public short IdOperacao { get; set; }

    public int? IdPais { get; set; }

    public int? IdPaisDestino { get; set; }

    public int? IdPaisOrigem { get; set; }

    public short? IdRegimeTributarioFilial { get; set; }

    public short? IdRegimeTributarioPfj { get; set; }

    public int? IdUfDestino { get; set; }

    public int? IdUfOrigem { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaCompartilhar { get; set; }

    public bool IndicaConsumoFinal { get; set; }

    public bool IndicaListaNcm { get; set; }

    public bool IndicaOperacaoInterestadual { get; set; }

    public byte? LxFormulaImposto { get; set; }

    public byte? LxIncidencia { get; set; }

    public byte? LxIndicadorPresenca { get; set; }

    /// <summary>
    /// Required int. LcfImpostoRegraLocal and LcfImpostoRegraNcm carry their own
    /// PontuacaoComplementar fields, and this class does not combine them.
    /// </summary>
    public int Pontuacao { get; set; }

    public int? IdImpostoRegraExterno { get; set; }

    public int? IdSistemaIntegracao { get; set; }

    public int? IdCreditoPresumido { get; set; }

    public int? IdClassTrib { get; set; }

    public decimal? PorcDiferimento { get; set; }

    public decimal? PorReducaoAliquotaImpostoCreitoPresumido { get; set; }

    public decimal? AliquotaCreditoPresumido { get; set; }

    public decimal? PorcMargemAgregada { get; set; }

    public decimal? PorcPagamento { get; set; }

    public decimal? PorcRecuperacao { get; set; }

    public decimal? PorcReducaoBase { get; set; }

    public decimal? PorcRetencao { get; set; }

    public string? TextoLegalComplementarNf { get; set; }

    /// <summary>
    /// LcfImpostoRegraLocal also stores a UidImpostoRegra; nothing here copies one to the other.
    /// </summary>
    public Guid UidImpostoRegra { get; set; }

    public decimal? ValorAliquota { get; set; }

    /// <summary>
    /// VigenciaDe is required but VigenciaAte is nullable, so any date check against this rule has
    /// to handle a missing end date.
    /// </summary>
    public DateTime? VigenciaAte { get; set; }

    public DateTime VigenciaDe { get; set; }

    public virtual LcfAgrupadorRegra? IdAgrupadorRegraFilialNavigation { get; set; }

    public virtual LcfAgrupadorRegra? IdAgrupadorRegraPfjNavigation { get; set; }

    public virtual LcfAgrupadorRegra? IdAgrupadorRegraPrdNavigation { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopExteriorNavigation { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopInterestadualNavigation { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopObrigatorioNavigation { get; set; }

    public virtual LcfClassificacaoFiscal? IdClassifFiscalFinalNavigation { get; set; }

    public virtual LcfClassificacaoFiscal? IdClassifFiscalInicialNavigation { get; set; }

    public virtual LcfOrigemMercadoria? IdCodOrigemMercadoriaNavigation { get; set; }

    public virtual LcfCodigoBeneficioFiscal? IdCodigoBeneficioFiscalNavigation { get; set; }

    public virtual LcfEnquadramentoLegal? IdEnquadramentoLegalNavigation { get; set; }

    public virtual LcfFinalidade? IdFinalidadeItemFiscalNavigation { get; set; }

    public virtual LcfFinalidade? IdFinalidadeOperacaoNavigation { get; set; }

    public virtual LcfFinalidade? IdFinalidadeStkMovNavigation { get; set; }

    public virtual LcfFormula? IdFormulaNavigation { get; set; }

    /// <summary>
    /// These four navigations match the four required keys. They stay null until EF Core loads them
    /// or code assigns them, so reading them without Include or lazy loading can throw
    /// NullReferenceException.
    /// </summary>
    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual LcfImpostoCst IdImpostoCstNavigation { get; set; } = null!;

    public virtual LcfImpostoModalidadeBase IdImpostoModalidadeBaseNavigation { get; set; } = null!;

    public virtual LcfIndicadorFiscalPfj? IdIndicadorFiscalFilialNavigation { get; set; }

    public virtual LcfIndicadorFiscalPfj? IdIndicadorFiscalPfjNavigation { get; set; }

    public virtual LcfMotivoDesoneracao? IdMotivoDesoneracaoNavigation { get; set; }

    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;

    public virtual LcfRegimeTributario? IdRegimeTributarioFilialNavigation { get; set; }

    public virtual LcfRegimeTributario? IdRegimeTributarioPfjNavigation { get; set; }

    /// <summary>
    /// A single reference rather than a collection, so in this model a rule has at most one
    /// LcfImpostoRegraLocal, whose IdImpostoRegra points back here.
    /// </summary>
    public virtual LcfImpostoRegraLocal? LcfImpostoRegraLocal { get; set; }

    public virtual ICollection<LcfImpostoRegraAutoriza> LcfImpostoRegraAutorizas { get; set; }

    public virtual ICollection<LcfImpostoRegraNcm> LcfImpostoRegraNcms { get; set; }

    public virtual ICollection<LcfImpostoRegraOperacao> LcfImpostoRegraOperacaos { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntradaImposto> LnfNotaFiscalItemEntradaImpostos { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaidaImposto> LnfNotaFiscalItemSaidaImpostos { get; set; }
}
