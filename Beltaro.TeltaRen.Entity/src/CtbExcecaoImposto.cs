/*
 * Holds one CtbExcecaoImposto row: CFOP and operation-type codes, states, product and fiscal
 * classification codes, validity dates and flags. Per-tax detail lives in CtbExcecaoImpostoItem
 * rows, reached through CtbExcecaoImpostoItens. Most scalar codes have a navigation of matching
 * name and type, and the referenced types keep reverse collections that point back here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbExcecaoImposto
{
    /// <summary>
    /// Uses the same string type as CtbLxNaturezasOperacao.CodigoFiscalOperacao, which is the type
    /// of CodigoFiscalOperacaoNavigation. CfopObrigatorio refers to that type too, so
    /// CtbLxNaturezasOperacao keeps a separate reverse collection for each.
    /// </summary>
    public string? CodigoFiscalOperacao { get; set; }

    /// <summary>
    /// An int code of the same type as CtbLxTipoOperacao.CtbTipoOperacao, but this class declares
    /// no navigation to that type.
    /// </summary>
    public int? CtbTipoOperacao { get; set; }

    public int IdExcecaoImposto { get; set; }

    public byte? IndicadorCfop { get; set; }

    public byte? IndicadorFiscalTerceiro { get; set; }

    public string? Uf { get; set; }

    public string? DescExcecao { get; set; }

    public string? DescDetalhada { get; set; }

    public bool Inativo { get; set; }

    public string? UfFilial { get; set; }

    public bool ExclusivoCadastro { get; set; }

    public bool AplicaEntrada { get; set; }

    public bool AplicaSaida { get; set; }

    public DateTime? DtInicioVigencia { get; set; }

    public DateTime? DtFimVigencia { get; set; }

    public string? TributIcms { get; set; }

    public string? TributOrigem { get; set; }

    public string? NomeClifor { get; set; }

    public string? Produto { get; set; }

    public string? Material { get; set; }

    public string? NaturezaSaida { get; set; }

    public string? NaturezaEntrada { get; set; }

    public int? IdExcecaoGrupo { get; set; }

    public string? CodFilial { get; set; }

    public bool NaoFatura { get; set; }

    public string? CfopObrigatorio { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? ClassifFiscalIni { get; set; }

    public string? ClassifFiscalFim { get; set; }

    public string? CodigoEnquadramento { get; set; }

    public string? CodigoClasseTributacao { get; set; }

    public string? CodigoItem { get; set; }

    public string? MatrizFiscal { get; set; }

    public string? CodInfAdicional { get; set; }

    /// <summary>
    /// A nullable bool with three states, where null is distinct from false.
    /// </summary>
    public bool? UsaSubItemApuracao { get; set; }

    public int TipoRemetente { get; set; }

    public string? CodMunicipioIbge { get; set; }

    public string? CstIbsCbs { get; set; }

    public string? Cclasstrib { get; set; }

    public virtual CtbLxNaturezasOperacao? CfopObrigatorioNavigation { get; set; }

    public virtual Filial? CodFilialNavigation { get; set; }

    public virtual CtbLxNaturezasOperacao? CodigoFiscalOperacaoNavigation { get; set; }

    public virtual ICollection<LojaCfSatItem> LojaCfSatItems { get; set; }

    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; }

    public virtual CtbExcecaoGrupo? IdExcecaoGrupoNavigation { get; set; }

    public virtual CtbLxIndicadorCfop? IndicadorCfopNavigation { get; set; }

    public virtual CtbLxIndicadorFiscalTerceiro? IndicadorFiscalTerceiroNavigation { get; set; }

    public virtual TributIcm? TributIcmsNavigation { get; set; }

    public virtual UnidadesFederacao? UfNavigation { get; set; }

    /// <summary>
    /// Starts null on a new instance, because the constructor fills only LojaCfSatItems and
    /// LojaNotaFiscalItems. Assign it before adding items.
    /// </summary>
    public virtual ICollection<CtbExcecaoImpostoItem> CtbExcecaoImpostoItens { get; set; } = null!;

    public CtbExcecaoImposto()
    {
        LojaCfSatItems = new HashSet<LojaCfSatItem>();
        LojaNotaFiscalItems = new HashSet<LojaNotaFiscalItem>();
    }
}
