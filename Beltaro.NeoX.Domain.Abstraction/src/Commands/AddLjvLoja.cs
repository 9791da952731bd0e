namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Store created together with a branch. It carries identifiers on both sides, address, contact,
/// terminals and stock deposit.
/// </summary>
public class AddLjvLoja
{
    /// <summary>
    /// Identificador da Migração
    /// </summary>
    public int IdBeltaro { get; set; }
    /// <summary>
    /// Identificador da Loja na NEO
    /// </summary>
    public int IdLoja { get; set; }

    /// <summary>
    /// Identificador da Loja no MELRAVIA
    /// </summary>
    public int IdMelravia { get; set; }

    /// <summary>
    /// Identificador da Filial no PFJ
    /// </summary>
    public int IdFilialPfj { get; set; }

    /// <summary>
    /// Código da Loja
    /// </summary>
    public string CodLoja { get; set; } = default!;

    /// <summary>
    /// Descrição da Loja
    /// </summary>
    public string DescLoja { get; set; } = default!;

    /// <summary>
    /// Data de Abertura da Loja
    /// </summary>
    public DateTime? DataAbertura { get; set; }

    /// <summary>
    /// Data de Fechamento da Loja
    /// </summary>
    public DateTime? DataFechamento { get; set; }

    /// <summary>
    /// Status que indica se a Loja está inativa
    /// </summary>
    public bool Inativo { get; set; }

    /// <summary>
    /// Data de Inativação da Loja
    /// </summary>
    public DateTime? DataInativacao { get; set; }

    /// <summary>
    /// Data de Reativação da Loja
    /// </summary>
    public DateTime? DataReativacao { get; set; }

    /// <summary>
    /// Data de Cadastro da Loja
    /// </summary>
    public DateTime DataCadastro { get; set; }

    /// <summary>
    /// Data de Atualização da Loja
    /// </summary>
    public DateTime DataAtualizacao { get; set; }

    /// <summary>
    /// Loja de Franquia
    /// </summary>
    public bool IndicaFranquia { get; set; }

    /// <summary>
    /// Loja de E-commerce
    /// </summary>
    public bool IndicaEcommerce { get; set; }

    /// <summary>
    /// CEP da Loja
    /// </summary>
    public string Cep { get; set; } = default!;

    /// <summary>
    /// Tipo do Logradouro da Loja
    /// </summary>
    public string TipoLogradouro { get; set; } = default!;

    /// <summary>
    /// Logradouro da Loja
    /// </summary>
    public string Logradouro { get; set; } = default!;

    /// <summary>
    /// Número da Loja
    /// </summary>
    public string Numero { get; set; } = default!;

    /// <summary>
    /// Complemento da Loja
    /// </summary>
    public string Complemento { get; set; } = default!;

    /// <summary>
    /// Bairro da Loja
    /// </summary>
    public string Bairro { get; set; } = default!;

    /// <summary>
    /// Cidade da Loja
    /// </summary>
    public string Cidade { get; set; } = default!;

    /// <summary>
    /// Descrição da UF da Loja
    /// </summary>
    public string DescUf { get; set; } = default!;

    /// <summary>
    /// País da Loja
    /// </summary>
    public string DescPais { get; set; } = default!;

    /// <summary>
    /// DDD do Telefone da Loja
    /// </summary>
    public string Ddd { get; set; } = default!;

    /// <summary>
    /// Número do Telefone da Loja
    /// </summary>
    public string Telefone { get; set; } = default!;

    /// <summary>
    /// Identificador da Bandeira da Loja segundo o PFJ.
    /// Caso essa propriedade não seja preenchido a API irá buscar pelas bandeiras do cliente que possua o IdFilialPfj
    /// </summary>
    public string CodigoBandeira { get; set; } = default!;

    /// <summary>
    /// Lista de Terminais da Loja
    /// </summary>
    public List<AddLjvTerminalCommand>? AddLjvTerminaisCommand { get; set; }

    /// <summary>
    /// Depósitos Vinculados a Loja
    /// </summary>
    public AddStkDepositoCommand AddStkDepositosCommand { get; set; } = default!;
}
