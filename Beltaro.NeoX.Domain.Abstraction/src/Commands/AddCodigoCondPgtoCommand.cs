namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Payment condition attached to a sales operation through AddLjvOperacaoVendaCommand.CondPgtos.
/// </summary>
public class AddCodigoCondPgtoCommand
{
    /// <summary>
    /// Código da Forma de Pagamento
    /// </summary>
    public string CodigoCondPagto { get; set; } = default!;

    /// <summary>
    /// Descrição da Forma de Pagamento
    /// </summary>
    public string DescCondicaoPgto { get; set; } = default!;

    /// <summary>
    /// Valor que será aplicado de desconto da Forma de Pagamento
    /// </summary>
    public decimal? DescontoFormaPgto { get; set; }

    /// <summary>
    /// Status indicando se a migração de condições de pagamento está ativa
    /// </summary>
    public bool Inativo { get; set; }
}
