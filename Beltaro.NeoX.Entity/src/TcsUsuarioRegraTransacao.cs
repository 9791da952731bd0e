namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que distribui os acessos por transação à um usuário. (Este usuário solicita a hierarquia: Colunas => Transções => Módulos. Para comodidade do usuário, no dicionário, ela está na mesma ordem que nas telas. Mas, vale ressaltar que caso o formulário para inserção dos campos possua o recurso de colocar default, por boas práticas, este deve obedecer esta ordem para que o valor default seja mantido durante as mudanças de campo.)
/// </summary>
public partial class TcsUsuarioRegraTransacao
{
    /// <summary>
    /// Key of the per-transaction rule for a user.
    /// </summary>
    public long IdUsuarioRegraTransacao { get; set; }

    /// <summary>
    /// The user the transaction rule applies to directly.
    /// </summary>
    public long IdUsuario { get; set; }

    /// <summary>
    /// Armazena a regra que será definida para uma transação, onde: \n\n\n            0: Invisível \n\n\n            1: Somente Leitura \n\n\n            2: Edição. \n\n\n            Beneficiários das informações deste campo: Colunas no caso da Regra_Transacao estar marcada como False, significando que o valores foram definidos no momento da criação do vinculo serão válidos apenas para transações. \n\n\n            Transações\n\n\n            Módulos. \n\n\n            Objeto_In_Bo_Principal Caso seja True, e na tela de Módulo seja alterado o valor do campo, o painel de Regra dos Usuário será atualizado. No caso da atribuição de regra de acesso em regra_Transacao, segue a mesma cartilha de Colunas. 
    /// </summary>
    public byte LxRegraAcessoTransacao { get; set; }

    /// <summary>
    /// Indica se a regra de acesso em questão foi definida por transação, ou foi herdada por regra da transação, logo, este campo controla se sua the regra_acesso acompanhará as mudanças feitas a ela no gerenciador de regra de transações. No caso de transações, ela também controla a herança dos filtros por transações, logo, um valor True de numero 1, fará com que os valores de nome de filtro e especificação destes não possam ser modificadas na transação de Módulo. Logo, ser 2 exige a edição das mesma através exclusivamente do cadastro de transações. No caso da tabela de módulos, True sempre herdará informações da transação associada ao módulo, apenas o identificador deste campo será definido por transações. No caso da tabela de Colunas, True significará que o valor foi definido pelo usuário, mas não implicará em nenhuma alteração em relação a transação e a filtros.
    /// </summary>
    public string RegraTransacao { get; set; } = null!;

    /// <summary>
    /// Plain transaction id with no navigation property.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM. Plugins previstos para utilização em um próximo release para restringir a publicação de plugins.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required relation back to the user.
    /// </summary>
    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
