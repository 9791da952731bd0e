namespace Beltaro.NeoX.Domain.Abstraction.Models.Loja;

/// <summary>
/// One cash entry with its amount, text, direction flag and cancellation state, carrying the same
/// ids, codes and Periodo as the register control view.
/// </summary>
public class LjvCaixaLancamentoView
{
    public long IdCaixaLancamento { get; set; }

    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public string? CodTerminal { get; set; }

    public string CodigoFilial { get; set; }

    public string CodLoja { get; set; }

    public string? CodVendedor { get; set; }

    public DateTime? DataHoraLancamento { get; set; }

    public decimal? Valor { get; set; }

    public string? Historico { get; set; }

    /// <summary>
    /// IndicaSaida and Cancelado are plain bools, so an unset value reads as false.
    /// </summary>
    public bool IndicaSaida { get; set; }

    public bool Cancelado { get; set; }

    public string? IdIntegracaoExterno { get; set; }

    /// <summary>
    /// The cancellation time is a separate nullable field, and nothing in this type keeps it
    /// consistent with Cancelado.
    /// </summary>
    public DateTime? DataHoraCancelamento { get; set; }

    public int? Coo { get; set; }

    public string? NumeroSerie { get; set; }

    public long Periodo { get; set; }
}
