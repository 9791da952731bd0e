/*
 * Describes a document type and its numbering settings, with the series and sequence rows that
 * point to it.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class MvdDocumentoTipo
{
    public short IdDocumentoTipo { get; set; }

    public string SiglaDocumentoTipo { get; set; } = null!;

    public string DescDocumentoTipo { get; set; } = null!;

    public bool IndicaQuebraSequencia { get; set; }

    public byte LxTipoNumeracao { get; set; }

    /// <summary>
    /// A byte, so the stored number length is capped at 255.
    /// </summary>
    public byte TamanhoNumero { get; set; }

    public bool IndicaSerie { get; set; }

    public int? IdModeloFiscal { get; set; }

    /// <summary>
    /// Nullable bool, so an unset value is a third state besides true and false.
    /// </summary>
    public bool? Inativo { get; set; }

    public bool IndicaSequenciaFilial { get; set; }

    public virtual LcfModeloFiscal? IdModeloFiscalNavigation { get; set; }

    public virtual ICollection<MvdDocumentoSerie> MvdDocumentoSeries { get; set; } = new HashSet<MvdDocumentoSerie>();

    /// <summary>
    /// Unlike MvdDocumentoSeries, this collection is null on a new instance and must be assigned
    /// before items are added.
    /// </summary>
    public virtual ICollection<MvdDocumentoSequencial> MvdDocumentoSequencials { get; set; } = null!;
}
