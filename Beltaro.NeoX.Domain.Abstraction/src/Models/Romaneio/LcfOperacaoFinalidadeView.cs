namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Fiscal operation purpose.
/// </summary>
public class LcfOperacaoFinalidadeView
{
    public string DescOperacaoFinalidade { get; set; }
    public int IdOperacaoFinalidade { get; set; }
}
