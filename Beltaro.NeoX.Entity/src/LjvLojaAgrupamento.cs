/*
 * Represents one store grouping with a type code and an inactive flag. Stores link to it through
 * two separate keys, so it exposes two LjvLoja collections as well as a StkLojaSortimento
 * collection.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvLojaAgrupamento
{
    public int IdBeltaro { get; set; }

    public int IdLojaAgrupamento { get; set; }

    public string DescLojaAgrupamento { get; set; } = null!;

    public byte LxLojaTipoAgrupamento { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Filled from LjvLoja.IdAgrupamentoComercial; the next collection is filled from
    /// IdAgrupamentoSortimento, so one grouping may appear in either or both.
    /// </summary>
    public virtual ICollection<LjvLoja> LjvLojaIdAgrupamentoComercialNavigations { get; set; } = new HashSet<LjvLoja>();

    public virtual ICollection<LjvLoja> LjvLojaIdAgrupamentoSortimentoNavigations { get; set; } = new HashSet<LjvLoja>();

    public virtual ICollection<StkLojaSortimento> StkLojaSortimentos { get; set; } = new HashSet<StkLojaSortimento>();
}
