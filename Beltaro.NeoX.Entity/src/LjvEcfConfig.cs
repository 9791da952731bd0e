/*
 * Holds one set of configuration readings for an LjvEcf, linked by the long IdEcf to a required
 * navigation. The dates, GtUsuario and EstadoOperacao are nullable, while VersaoSb and
 * VersaoBiblioteca start as null!.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class LjvEcfConfig
{
    public int IdBeltaro { get; set; }

    public short IdEcfConfig { get; set; }

    public short NumeroUsuario { get; set; }

    public DateTime? DataHoraUsuario { get; set; }

    public short CroUsuario { get; set; }

    public decimal? GtUsuario { get; set; }

    public string VersaoSb { get; set; } = null!;

    public DateTime? DataHoraSb { get; set; }

    public string VersaoBiblioteca { get; set; } = null!;

    public byte? EstadoOperacao { get; set; }

    public long IdEcf { get; set; }

    public virtual LjvEcf IdEcfNavigation { get; set; } = null!;
}
