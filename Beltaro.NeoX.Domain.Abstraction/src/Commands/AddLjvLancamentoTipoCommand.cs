/*
 * Defines an entry type with its description, an outflow flag, an optional non-fiscal description
 * and operation purpose, and an external integration id.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddLjvLancamentoTipoCommand
{
    public int IdBeltaro { get; set; }

    public string DescLancamento { get; set; } = default!;

    public bool IndicaSaida { get; set; }

    public string? DescNaoFiscal { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    public bool Inativo { get; set; }

    public bool ExibeConferenciaCaixa { get; set; }

    public string IdIntegracaoExterno { get; set; } = default!;
}
