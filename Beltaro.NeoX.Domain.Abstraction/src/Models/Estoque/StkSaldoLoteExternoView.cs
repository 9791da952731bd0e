/*
 * Describes one external balance lot, with its creation, return, start and end times, a
 * partial-lot flag, notes and a status.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Estoque;

public class StkSaldoLoteExternoView
{
    public int IdBeltaro { get; set; }

    public long IdLoteExterno { get; set; }

    public string CodLoja { get; set; }

    public int IdStkDeposito { get; set; }

    public DateTime DataHoraCriacao { get; set; }

    /// <summary>
    /// Only DataHoraCriacao is required, and every other timestamp may be null.
    /// </summary>
    public DateTime? DataHoraRetorno { get; set; }

    public DateTime? DataHoraInicioLote { get; set; }

    public DateTime? DataHoraFimLote { get; set; }

    public bool IndicaLoteParcial { get; set; }

    public string? ObsLote { get; set; }

    /// <summary>
    /// The status is a nullable byte rather than an enum, so nothing in this type maps it to named
    /// values.
    /// </summary>
    public byte? LxStatusSaldoLote { get; set; }
}
