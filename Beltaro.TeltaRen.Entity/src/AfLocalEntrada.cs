/*
 * A plain data record whose scalar properties are read and written directly. RateioFilial and
 * RateioCentroCusto are its only strings that are not nullable.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class AfLocalEntrada
{
    public int IdLocalImobilizado { get; set; }

    public string? DescLocal { get; set; }

    /// <summary>
    /// Null and 0 are distinct values for this nullable decimal. Code that multiplies by it has to
    /// decide what null means.
    /// </summary>
    public decimal? FatorAceleracao { get; set; }

    public DateTime? DataEntrada { get; set; }

    public DateTime? DataInicioCorrecao { get; set; }

    public DateTime? DataInicioDepreciacao { get; set; }

    public bool InativaCorrecao { get; set; }

    public bool InativaDepreciacao { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, so both this and RateioCentroCusto are
    /// null until assigned.
    /// </summary>
    public string RateioFilial { get; set; } = null!;

    public string RateioCentroCusto { get; set; } = null!;

    public int IdImobilizado { get; set; }

    public string? StatusDoImobilizado { get; set; }

    public string? MotivoMovto { get; set; }

    public string? NomeClifor { get; set; }

    public string? NfEntrada { get; set; }

    public string? SerieNfEntrada { get; set; }

    public string? ItemImpressao { get; set; }

    public int? SubItemTamanho { get; set; }

    public int Empresa { get; set; }

    public int? IdSetor { get; set; }

    public string? CodClifor { get; set; }
}
