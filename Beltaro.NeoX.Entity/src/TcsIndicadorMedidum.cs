/*
 * Groups the TcsIndicadorIndie bands that share its IdIndicadorMedida.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsIndicadorMedidum
{
    public long IdIndicadorMedida { get; set; }

    public string CodIndicadorMedida { get; set; }

    public string DescIndicadorMedida { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Starts empty, so bands can be added before the row is loaded.
    /// </summary>
    public virtual ICollection<TcsIndicadorIndie> TcsIndicadorIndice { get; set; } = new HashSet<TcsIndicadorIndie>();
}
