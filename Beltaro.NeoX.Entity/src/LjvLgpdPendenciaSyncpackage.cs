/*
 * Represents one queued change for a required CrmPfj record, with LxAcao as the action code and
 * Dados as an optional payload. IdAmbiente may be null, which keeps such rows out of
 * LjvLgpdAmbiente.LjvLgpdPendenciaSyncpackages.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvLgpdPendenciaSyncpackage
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public int? IdBandeiraRede { get; set; }

    public long IdLgpdPendenciaSync { get; set; }

    public long? IdAmbiente { get; set; }

    public long IdCrmPfj { get; set; }

    public DateTime DataHora { get; set; }

    public string? Dados { get; set; }

    public short LxAcao { get; set; }

    public virtual LjvLgpdAmbiente? IdAmbienteNavigation { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;
}
