namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que vincula as transações do NeoX à um módulo no Menu do cliente Windows e Plug-in de OFFICE.
/// </summary>
public partial class TcsTransacaoMenu
{
    /// <summary>
    /// Identificador da transação de menu que será associada à um item de menu.
    /// </summary>
    public int IdTcsTransacaoMenu { get; set; }

    /// <summary>
    /// Transaction placed in the menu; there is no navigation property.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// The menu module that holds the entry.
    /// </summary>
    public long IdModuloMenu { get; set; }

    /// <summary>
    /// Identifica a ordem que os itens aparecem no cliente Windows.
    /// </summary>
    public byte OrdemNavegacao { get; set; }

    /// <summary>
    /// Identifica se a transação será levada em consideração para retorno de sugestões por similaridade na pesquisa instantânea, dado que há muitas transações que não são destinadas para o usuário mas são necessárias para o funcionamento do produto.
    /// </summary>
    public bool SugestaoBeltaro { get; set; }

    /// <summary>
    /// Identifica que se está inativo.
    /// </summary>
    public bool Inativo { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM.
    /// </summary>
    public int IdBeltaro { get; set; }
}
