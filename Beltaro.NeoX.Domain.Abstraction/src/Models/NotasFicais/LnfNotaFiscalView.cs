namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// Wraps one exit note view and one entry note view together; neither member is marked nullable.
/// </summary>
public class LnfNotaFiscalView
{
    public LnfNotaFiscalSaidaView NotaSaida { get; set; }
    public LnfNotaFiscalEntradaView NotaEntrada { get; set; }
}
