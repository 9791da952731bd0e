/*
 * Plain data holder for one cash-register control period, with terminal, manager, operator,
 * opening and closing values, and a collection navigation to LjvCaixaCtrl rows.
 */
namespace Beltaro.NeoX.Entity;

public class VwLjvCaixaCtrlPeriodo
{
    public int IdBeltaro { get; set; }

    public int IdTerminal { get; set; }

    public int IdGerentePeriodo { get; set; }

    public int IdOperadorCaixa { get; set; }

    public DateTime DataHoraAbertura { get; set; }

    /// <summary>
    /// Closing time and opening date are the only nullable members, so readers must handle null
    /// here.
    /// </summary>
    public DateTime? DataHoraFechamento { get; set; }

    public long IdCaixaCtrl { get; set; }

    public long IdControle { get; set; }

    public DateOnly? DataAbertura { get; set; }

    public long Periodo { get; set; }

    /// <summary>
    /// Initialised with null! rather than an empty collection, so it is null until assigned.
    /// </summary>
    public virtual ICollection<LjvCaixaCtrl> LjvCaixaCtrlNavigation { get; set; } = null!;
}
