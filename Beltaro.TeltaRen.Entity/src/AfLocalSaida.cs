/*
 * A plain data record whose properties are set and read directly. Filial and NfSaida are declared
 * non-nullable but start as null, and DataSaida is a DateTime that cannot be null.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class AfLocalSaida
{
    public string Filial { get; set; } = null!;

    public string NfSaida { get; set; } = null!;

    public string? SerieNf { get; set; }

    public string? ItemImpressao { get; set; }

    public int? SubItemTamanho { get; set; }

    /// <summary>
    /// Not nullable, so an unassigned instance reads default(DateTime) instead of null.
    /// </summary>
    public DateTime DataSaida { get; set; }

    public string? MotivoMovto { get; set; }

    public int? IdLocalDestino { get; set; }

    public int IdLocalImobilizado { get; set; }

    public int Empresa { get; set; }

    public byte? LxStatusSaida { get; set; }

    public string? StatusDoImobilizado { get; set; }
}
