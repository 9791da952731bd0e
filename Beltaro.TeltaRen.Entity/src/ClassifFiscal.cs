/*
 * A mutable data record keyed by the string ClassifFiscal1. It combines nullable decimals, several
 * bools and two collections linking it to LojaCfSatItem and LojaNotaFiscalItem objects. Both
 * collections are created empty, and nothing in the class fills them or keeps them consistent with
 * the items' own fields.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class ClassifFiscal
{
    /// <summary>
    /// Non-nullable but set to null! at construction, so it is null until a caller assigns it.
    /// </summary>
    public string ClassifFiscal1 { get; set; } = null!;

    public decimal? Ipi { get; set; }

    public string? DescClassificacao { get; set; }

    public string? ClassifReduzida { get; set; }

    /// <summary>
    /// This and the other non-nullable bools read false on a new instance. They cannot record
    /// "unknown".
    /// </summary>
    public bool AbaterIcmsNoMedio { get; set; }

    public bool AbaterIpiNoMedio { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public bool AbaterPisNoMedio { get; set; }

    /// <summary>
    /// Unlike the bools nearby, this is a nullable byte: 0 through 255, or null.
    /// </summary>
    public byte? PassivelReducaoBaseIcms { get; set; }

    public bool AbaterCofinsNoMedio { get; set; }

    public decimal? ReteFuente { get; set; }

    public decimal? ReteIva { get; set; }

    public decimal? ReteIca { get; set; }

    public string? CodigoServico { get; set; }

    public string? CodGeneroSped { get; set; }

    public string? CodigoContribuicaoReceitaBruta { get; set; }

    public int? IdServicoTipo { get; set; }

    public bool Inativo { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// Created as an empty HashSet, like LojaNotaFiscalItems below. Additions need no null check,
    /// and adding an element equal to one already held leaves the set unchanged.
    /// </summary>
    public virtual ICollection<LojaCfSatItem> LojaCfSatItems { get; set; } = new HashSet<LojaCfSatItem>();

    public virtual ICollection<LojaNotaFiscalItem> LojaNotaFiscalItems { get; set; } = new HashSet<LojaNotaFiscalItem>();
}
