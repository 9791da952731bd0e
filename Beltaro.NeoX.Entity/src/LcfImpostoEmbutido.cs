/*
 * Holds one LCF_IMPOSTO_EMBUTIDO rate row with a ChaveIbpt string, optional state, municipal and
 * origin rates, version and source text, and optional links to two LcfClassificacaoFiscal rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_EMBUTIDO.
/// </summary>
public partial class LcfImpostoEmbutido
{
    public int IdImpostoEmbutido { get; set; }

    public decimal? AliquotaEstadual { get; set; }

    public decimal? AliquotaMunicipal { get; set; }

    public decimal? AliquotaOrigemImportado { get; set; }

    public decimal? AliquotaOrigemNacional { get; set; }

    public string ChaveIbpt { get; set; } = null!;

    public DateTime? DataInicioVigencia { get; set; }

    public DateTime? DataUltimaAtualizacao { get; set; }

    public string Fonte { get; set; } = null!;

    /// <summary>
    /// Two separate optional keys to LcfClassificacaoFiscal, each with its own navigation; this
    /// class lets both be null or both be set.
    /// </summary>
    public short? IdClassifFiscal { get; set; }

    public short? IdClassifFiscalServico { get; set; }

    public int? IdUf { get; set; }

    public string Versao { get; set; } = null!;

    public virtual LcfClassificacaoFiscal? IdClassifFiscalNavigation { get; set; }

    public virtual LcfClassificacaoFiscal? IdClassifFiscalServicoNavigation { get; set; }
}
