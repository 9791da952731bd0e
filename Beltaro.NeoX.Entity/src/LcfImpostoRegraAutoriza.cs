/*
 * Entity for one row linked to a tax rule through the long IdImpostoRegra. IdUsuario, LxTipoAceite
 * and DataAceite are nullable, so a row can exist before they are filled.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_AUTORIZA.
/// </summary>
public partial class LcfImpostoRegraAutoriza
{
    public int IdLcfImpostoRegraAutoriza { get; set; }

    public long IdImpostoRegra { get; set; }

    public int IdBeltaro { get; set; }

    public long? IdUsuario { get; set; }

    public short? LxTipoAceite { get; set; }

    public DateTime? DataAceite { get; set; }

    public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; } = null!;
}
