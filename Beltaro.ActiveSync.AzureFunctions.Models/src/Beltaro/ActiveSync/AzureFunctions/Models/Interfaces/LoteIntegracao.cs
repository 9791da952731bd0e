/*
 * Base for batch change records: each subclass maps ID onto its own key, while the other
 * identifiers are shared settable properties.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

public abstract class LoteIntegracao
{
    public abstract long ID { get; }
    public int ID_INTEGRACAO { get; set; }
    public Guid ID_LOTE { get; set; }
    public long VERSAO { get; set; }
    public int ID_BELTARO { get; set; }
    public int ID_MELRAVIA { get; set; }
}
