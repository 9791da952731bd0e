namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Sales operation: price table, discount limits, allowed stores and allowed payment conditions.
/// </summary>
public class AddLjvOperacaoVendaCommand
{

    /// <summary>
    /// Código da tabela de preço da operação
    /// </summary>
    public string CodTabelaPreco { get; set; } = default!;

    /// <summary>
    /// Codigo da operação
    /// </summary>
    public string CodOperacao { get; set; } = default!;

    /// <summary>
    /// Descrição da Operação
    /// </summary>
    public string DescOperacao { get; set; } = default!;

    /// <summary>
    /// Descrição Natureza da Operação
    /// </summary>
    public string DescNaturezaOperacao { get; set; } = default!;

    /// <summary>
    /// Dt. ativação da operação
    /// </summary>
    public DateTime? DataAtivar { get; set; }

    /// <summary>
    /// Dt. desativação da operação
    /// </summary>
    public DateTime? DataDesativar { get; set; }

    /// <summary>
    /// Percentual de desconto da operação
    /// </summary>
    public decimal? DescontoOperacao { get; set; }

    /// <summary>
    /// Cliente é obrigatorio para a venda na operação
    /// </summary>
    public bool ClienteObrigatorio { get; set; }

    /// <summary>
    /// Limite de desconto permitido na operação
    /// </summary>
    public decimal? LimiteDesconto { get; set; }
    
    /// <summary>
    /// Limite de desconto gerente permitido na operação 
    /// </summary>
    public decimal? LimiteDescontoGerente { get; set; }

    /// <summary>
    /// Pagamentos obrigatorio para o lançamento de venda
    /// </summary>
    public bool PgtoPersonalizado { get; set; }

    /// <summary>
    /// Lista de lojas que poderão utilizar a operação
    /// </summary>
    public List<AddCodLojaCommand>? Lojas { get; set; }

    /// <summary>
    /// Lista de Formas de Pagamento que poderão ser utilizadas na venda
    /// </summary>
    public List<AddCodigoCondPgtoCommand>? CondPgtos { get; set; }
}
