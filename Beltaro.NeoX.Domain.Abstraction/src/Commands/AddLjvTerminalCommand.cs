namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Terminal of a store.
/// </summary>
public class AddLjvTerminalCommand
{
    /// <summary>
    /// Identificador da Migração que irá relacionar uma tabela temporária para buscar outras informações em outras tabelas temporárias.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Número único para a identificação de Terminal dentro da Loja
    /// <example>
    /// Caso sua loja possua 1 número para o Terminal, você pode mandar para cada Terminal esse mesmo número. Os registros estarão agrupados pela sua AddLojaLoja, e dentro do seu AddLojaLoja existem Id LX gerados para você saber qual a Loja relativa a esse Terminal
    /// </example>
    /// </summary>
    public string CodTerminal { get; set; } = default!;

    /// <summary>
    /// Nome referente ao Terminal dentro da Loja
    /// </summary>
    public string DescTerminal { get; set; } = default!;

    /// <summary>
    /// Status que indica se o Terminal está inativo
    /// </summary>
    public bool Inativo { get; set; }
}
