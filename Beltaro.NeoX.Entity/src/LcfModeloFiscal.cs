/*
 * Entity for one modelo fiscal row keyed by int, with a code and a description. Six collections of
 * MvdDocumento, LnfNotaFiscal and StkRomaneio rows reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_MODELO_FISCAL.
/// </summary>
public partial class LcfModeloFiscal
{
    /// <summary>
    /// The collections start empty, so a new instance can be enumerated or filled at once. Names
    /// that look singular, such as LnfNotaFiscalEntrada and StkRomaneioNfRelacionada, are still
    /// collections, not single references.
    /// </summary>
    public LcfModeloFiscal()
    {
        MvdDocumentoSeries = new HashSet<MvdDocumentoSerie>();
        MvdDocumentoTipos = new HashSet<MvdDocumentoTipo>();
        LnfNotaFiscalCupomReferenciados = new HashSet<LnfNotaFiscalCupomReferenciado>();
        LnfNotaFiscalEntrada = new HashSet<LnfNotaFiscalEntrada>();
        LnfNotaFiscalRelacionada = new HashSet<LnfNotaFiscalRelacionado>();
        StkRomaneioNfRelacionada = new HashSet<StkRomaneioNfRelacionadum>();
    }

    public int IdModeloFiscal { get; set; }

    public string CodModeloFiscal { get; set; } = null!;

    public string DescModeloFiscal { get; set; } = null!;

    public int? IdPais { get; set; }

    public string? Notacao { get; set; }

    public virtual ICollection<MvdDocumentoSerie> MvdDocumentoSeries { get; set; }

    public virtual ICollection<MvdDocumentoTipo> MvdDocumentoTipos { get; set; }

    public virtual ICollection<LnfNotaFiscalCupomReferenciado> LnfNotaFiscalCupomReferenciados { get; set; }

    public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalRelacionado> LnfNotaFiscalRelacionada { get; set; }

    public virtual ICollection<StkRomaneioNfRelacionadum> StkRomaneioNfRelacionada { get; set; }
}
