/*
 * Records the points credited and debited for an attendance, with their times and NSUs. The
 * constructor creates an empty program view, so that member is not null on a new instance.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoFidelidadeView
{
    public LjvAtendimentoFidelidadeView() 
    {
        LjvFidelidadePrograma = new LjvFidelidadeProgramaView();
    }

    public decimal CreditoPontos { get; set; }
    public DateTime? CreditoDataHora { get; set; }
    public decimal DebitoPontos { get; set; }
    public DateTime? DebitoDataHora { get; set; }
    public string? CreditoNsu { get; set; }
    public string? DebitoNsu { get; set; }
    public LjvFidelidadeProgramaView LjvFidelidadePrograma { get; set; }
}
