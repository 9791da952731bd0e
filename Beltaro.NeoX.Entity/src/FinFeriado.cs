/*
 * Stores a described date with optional IdPais, IdUf and IdMunicipio, a nullable IdBeltaroLocal in
 * place of a required IdBeltaro, and an IndicaTodoAno flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FERIADO.
/// </summary>
public partial class FinFeriado
{
    public int IdFeriado { get; set; }

    public DateTime? DataFeriado { get; set; }

    public string DescFeriado { get; set; } = null!;

    public int? IdBeltaroLocal { get; set; }

    public int? IdMunicipio { get; set; }

    public int? IdPais { get; set; }

    public int? IdUf { get; set; }

    public bool IndicaTodoAno { get; set; }
}
