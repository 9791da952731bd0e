namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela responsável por informar as transações dependentes à ela.
/// </summary>
public partial class TcsTransacaoDependente
{
    /// <summary>
    /// Primary key of the link between a parent transaction and a dependent transaction.
    /// </summary>
    public long IdTransacaoDependente { get; set; }

    /// <summary>
    /// Posição da transação dependente em relação à pai.\nÚtil em casos em que a transação dependente deva aparecer no bo transacional, em outra posição afim de possuir comportamento diferente para situações distintas.
    /// </summary>
    public byte LxPosicaoDaTransacao { get; set; }

    /// <summary>
    /// Toolbar
    /// </summary>
    public bool PossuiToolbar { get; set; }

    /// <summary>
    /// Tabular
    /// </summary>
    public bool PossuiVisaoTabular { get; set; }

    /// <summary>
    /// Possui prefixo que identifica a FXC onde este parâmetro se encontra originalmente. \n\n\n            Exemplo: BancoCliente_Estacao_Operador
    /// </summary>
    public string? PropriedadesDoMestre { get; set; }

    /// <summary>
    /// Possui prefixo que identifica a FXC onde este parâmetro se encontra originalmente. \n\n\n            Exemplo: BancoCliente_Estacao_Operador
    /// </summary>
    public string? PropriedadesDoDetalhe { get; set; }

    /// <summary>
    /// Marks that the dependent reuses the parent's main BO rather than opening its own.
    /// </summary>
    public bool CompartilhaBoPrincipal { get; set; }

    public bool Visivel { get; set; }

    /// <summary>
    /// Byte code for the layout type, limited to the range 0 to 255.
    /// </summary>
    public byte LxTipoLayout { get; set; }

    /// <summary>
    /// Marks that the dependent applies the filters of the main BO.
    /// </summary>
    public bool UsaFiltrosDoBoPrincipal { get; set; }

    public bool ExecutaPesquisa { get; set; }

    public bool MostraBotaoLimpa { get; set; }

    /// <summary>
    /// Each MostraBotao* flag turns one toolbar button on or off separately.
    /// </summary>
    public bool MostraBotaoPesquisa { get; set; }

    public bool MostraBotaoAdicao { get; set; }

    public bool MostraBotaoEdicao { get; set; }

    public bool MostraBotaoExclusao { get; set; }

    public bool MostraBotaoPesquisaEsp { get; set; }

    public bool MostraBotaoLayout { get; set; }

    public bool MostraBotaoNavegacao { get; set; }

    public bool MostraBotaoImpressao { get; set; }

    /// <summary>
    /// The parent transaction; IdTransacaoNavigation follows this id.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// The dependent transaction; it has no navigation property, so it must be loaded by id.
    /// </summary>
    public long IdTransacaoRelacionada { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required parent relation.
    /// </summary>
    public virtual TcsTransacao IdTransacaoNavigation { get; set; } = null!;
}
