/*
 * Represents one opening-hours row for a store. DiaFuncionamento is a byte (0–255), and HoraInicio
 * and HoraFim are full DateTime values; the class does not check that start precedes end.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvLojaHorario
{
    public int IdBeltaro { get; set; }

    public int IdLojaHorario { get; set; }

    public int IdLoja { get; set; }

    public byte DiaFuncionamento { get; set; }

    public DateTime HoraInicio { get; set; }

    public DateTime HoraFim { get; set; }

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
