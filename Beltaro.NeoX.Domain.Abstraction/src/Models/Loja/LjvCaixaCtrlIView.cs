namespace Beltaro.NeoX.Domain.Abstraction.Models.Loja;

/// <summary>
/// Snapshot of one cash-register control period, with its ids, terminal, branch, store and seller
/// codes, opening and closing times, and a long Periodo.
/// </summary>
public class LjvCaixaCtrlIView
{
    public long IdCaixaCtrl { get; set; }

    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public string? CodTerminal { get; set; }

    public string CodigoFilial { get; set; }

    public string CodLoja { get; set; }

    public string? CodVendedor { get; set; }

    public DateTime DataHoraAbertura { get; set; }

    /// <summary>
    /// DataHoraFechamento is nullable while DataHoraAbertura is not, so a row can carry only an
    /// opening time.
    /// </summary>
    public DateTime? DataHoraFechamento { get; set; }

    public long Periodo { get; set; }
}
