/*
 * Describes one fiscal operation nature that carries the string CodigoFiscalOperacao. It refers to
 * other rows of its own type through CfopRetornoSimbolico and CfopRetornoDevolucao, each with a
 * navigation and an inverse collection. CtbExcecaoImposto refers to it twice, so two separate
 * collections track those rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbLxNaturezasOperacao
{
    public string CodigoFiscalOperacao { get; set; } = null!;

    public string? Denominacao { get; set; }

    public bool GeraFinanceiro { get; set; }

    public string? IndicaOperacao { get; set; }

    public string? IndicaRegiao { get; set; }

    public string? LxCodigoApuracao { get; set; }

    public string? Obs { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaFiscal { get; set; }

    /// <summary>
    /// Holds another row's code. If row A stores row B's code here,
    /// A.CfopRetornoSimbolicoNavigation is B and A appears in
    /// B.InverseCfopRetornoSimbolicoNavigation. The CfopRetornoDevolucao pair works the same way.
    /// </summary>
    public string? CfopRetornoSimbolico { get; set; }

    public string? CfopRetornoDevolucao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? CodBcCredito { get; set; }

    public string? TipoOperacao { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostoCfopObrigatorioNavigations { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostoCodigoFiscalOperacaoNavigations { get; set; }

    public virtual CtbLxNaturezasOperacao? CfopRetornoDevolucaoNavigation { get; set; }

    public virtual CtbLxNaturezasOperacao? CfopRetornoSimbolicoNavigation { get; set; }

    public virtual ICollection<CtbLxNaturezasOperacao> InverseCfopRetornoDevolucaoNavigation { get; set; }

    public virtual ICollection<CtbLxNaturezasOperacao> InverseCfopRetornoSimbolicoNavigation { get; set; }

    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; }

    public CtbLxNaturezasOperacao()
    {
        CtbExcecaoImpostoCfopObrigatorioNavigations = new HashSet<CtbExcecaoImposto>();
        CtbExcecaoImpostoCodigoFiscalOperacaoNavigations = new HashSet<CtbExcecaoImposto>();
        InverseCfopRetornoDevolucaoNavigation = new HashSet<CtbLxNaturezasOperacao>();
        InverseCfopRetornoSimbolicoNavigation = new HashSet<CtbLxNaturezasOperacao>();
        LojaNotaFiscalItems = new HashSet<LojaNotaFiscalItem>();
    }
}
