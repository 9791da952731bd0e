/*
 * Entity that adds data to one tax rule through its long IdImpostoRegra. It has optional filial,
 * PFJ and item fiscal links, and Ex-prefixed counterpart ids that have no navigation here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_LOCAL.
/// </summary>
public partial class LcfImpostoRegraLocal
{
    public long IdImpostoRegra { get; set; }

    public int? ExIdBandeiraRede { get; set; }

    public int? ExIdItemFiscal { get; set; }

    public int? ExIdPfjFornecedor { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdItemFiscal { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdPfj { get; set; }

    /// <summary>
    /// Required int stored apart from LcfImpostoRegra.Pontuacao; nothing here adds the two
    /// together.
    /// </summary>
    public int PontuacaoComplementar { get; set; }

    public Guid UidImpostoRegra { get; set; }

    public virtual TbcFilial? IdFilialPfjNavigation { get; set; }

    public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; } = null!;

    public virtual PrdItemFiscal? IdItemFiscalNavigation { get; set; }

    public virtual TbcPfj? IdPfjNavigation { get; set; }
}
