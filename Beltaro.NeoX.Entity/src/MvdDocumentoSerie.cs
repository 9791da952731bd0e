/*
 * Holds a document series: a CodSerie and DescSerie tied to one MvdDocumentoTipo and one
 * LcfModeloFiscal, plus the per-TbcFilial rows and LnfNotaFiscalSaida rows that point back to it.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class MvdDocumentoSerie
{
    public int IdBeltaro { get; set; }

    public int IdDocSerie { get; set; }

    public short IdDocumentoTipo { get; set; }

    public int IdModeloFiscal { get; set; }

    public string CodSerie { get; set; } = null!;

    public string DescSerie { get; set; } = null!;

    public virtual MvdDocumentoTipo IdDocumentoTipoNavigation { get; set; } = null!;

    public virtual LcfModeloFiscal IdModeloFiscalNavigation { get; set; } = null!;

    /// <summary>
    /// Both collections start as empty sets, so a new series can take children with no null check.
    /// </summary>
    public virtual ICollection<MvdDocumentoSerieFilial> MvdDocumentoSerieFilials { get; set; } = new HashSet<MvdDocumentoSerieFilial>();
    public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidaIdDocSeries { get; set; } = new HashSet<LnfNotaFiscalSaida>();
}
