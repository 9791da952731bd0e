/*
 * Stores one run record: a Procedure string, start and end DateTimes, a log string and an optional
 * IdProcessoRfv. It has no links to other classes.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class CrmLogCarga
{
    public int IdBeltaro { get; set; }

    public int IdLog { get; set; }

    public int? IdProcessoRfv { get; set; }

    public string Procedure { get; set; } = null!;

    public DateTime DataInicio { get; set; }

    public DateTime DataFim { get; set; }

    public string StrLog { get; set; } = null!;
}
