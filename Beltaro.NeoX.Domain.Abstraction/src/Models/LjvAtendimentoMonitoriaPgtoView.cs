/*
 * A trimmed payment row for monitoring, with installment, amount, payment-type code and
 * description, and an optional mapped code.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoMonitoriaPgtoView
{
    public long IdAtendimentoPgto { get; set; }
    public string SiglaTipoPgto { get; set; }
    public int Parcela { get; set; }
    public decimal? Valor { get; set; }
    public string? SiglaDePara { get; set; }
    public string DescTipoPgto { get; set; }
}
