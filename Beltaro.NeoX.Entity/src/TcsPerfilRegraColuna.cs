namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que distribui os acessos por coluna à um Usuário. (Este perfil solicita a hierarquia: Colunas => Transações => Módulos. Para comodidade do usuário, no dicionário, ela está na mesma ordem que nas telas. Mas, vale ressaltar que caso o formulário para inserção dos campos possua o recurso de colocar default, por boas práticas, este deve obedecer esta ordem para que o valor default seja mantido durante as mudanças de campo.) Por padrão, uma coluna iniciará sem regras de acesso no perfil em questão. Caso sua regra de acesso seja 0 (Invisível), ou 1 (Somente Leitura), toda transação que possuir vinculo com a coluno herdará esta regra, e qualquer alteração no painel de Regra de Acesso da coluna modificará o painel de acesso dela em todas as transações que utilizam esta coluna. Caso seja definido a tela de Coluna que a regra de acesso seja diferente de "Indefinido", isso por tramutar o campo REGRA_TRANSACAO para False. Ação que será mantida dado que o campo REGRA_TRANSACAO será destinado exclusivamente regras inseridas pelo usuário. Devido a este fato, caso a regra de acesso de uma coluna seja NULA, significa que, a restrição deste está contida em todas as transações que possuem relação com ela.
/// </summary>
public partial class TcsPerfilRegraColuna
{
    /// <summary>
    /// Key of the per-column rule inside one profile.
    /// </summary>
    public long IdPerfilRegraColuna { get; set; }

    public long IdPerfil { get; set; }

    /// <summary>
    /// Identifies the column as text; it is not a foreign key, so renaming a column leaves these
    /// rows behind.
    /// </summary>
    public string TransacaoColuna { get; set; } = null!;

    /// <summary>
    /// Armazena a regra que será definida para uma transação, onde: \n\n\n            0: Invisível \n\n\n            1: Somente Leitura \n\n\n            2: Edição. \n\n\n            Beneficiários das informações deste campo: \n\n\n            Colunas desde que a Regra_Transacao, definida na hora de inserir o vinculo, esteja marcada como False.
    /// </summary>
    public byte LxRegraAcessoColuna { get; set; }

    /// <summary>
    /// Indica se a regra de acesso em questão foi definida por transação, ou foi herdada por regra da coluna, logo, este campo controla se sua the regra_acesso acompanhará as mudanças feitas a ela no gerenciador de regra de colunas.
    /// </summary>
    public string RegraTransacao { get; set; } = null!;

    /// <summary>
    /// Ties the column rule to one transaction, so the same column can carry a different rule in
    /// each transaction.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM. Plugins previstos para utilização em um próximo release para restringir a publicação de plugins.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required relation; removing the profile must remove or reassign these rows.
    /// </summary>
    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;
}
