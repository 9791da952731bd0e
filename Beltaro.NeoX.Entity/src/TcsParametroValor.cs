using System;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela reponsável por armazenar os parâmetros da versão de objeto.
/// </summary>
public partial class TcsParametroValor
{
    /// <summary>
    /// Controle de sincronismo com RM. Obrigatório.
    /// 
    /// DataUpdate: apesar disto ser obrigatório, ele não é utilizado da maneira tradicional dentro do avatar por ser um campo para mantenabilidade dos XMLs, motivo de aceitar nulos e aumentar os 4 bytes de uma coluna do tipo int. O comportamento deste campo acaba sendo disparado por um outro método dentro do avatar.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Groups the value rows of one parameter; the versions are told apart by the activation and
    /// deactivation dates.
    /// </summary>
    public long IdParametro { get; set; }

    /// <summary>
    /// Key of this value row; IdParametroValido may point to another row of the same kind.
    /// </summary>
    public long IdParametroValor { get; set; }

    /// <summary>
    /// Data em que o parâmetro foi desativado pelo usuário caso ele tenha sido substituído por outra versão.
    /// </summary>
    public DateTime? DataDesativacao { get; set; }

    /// <summary>
    /// Data em que o parâmetro foi adicionado pelo usuário.
    /// </summary>
    public DateTime? DataAtivacao { get; set; }

    /// <summary>
    /// Valor do parâmetro que será processado como variavel das transações, o valor pode ser um XML ou um valor fixo .
    /// </summary>
    public string ValorParametro { get; set; } = null!;

    /// <summary>
    /// Indica se o parâmetro faz parte do parâmetro interno da transação no qual ele esta sendo passado.
    /// </summary>
    public bool PossuiVariacao { get; set; }

    /// <summary>
    /// Chave/Código para identificar o registro a partir de um layout com painel de seleção, para implementação deste, foi mantido o padrão do POG, que considera o grupo em que o layout esta inserido como parãmetro, assim como o valor do campo chave do layout.
    /// </summary>
    public string? ChaveSelecao { get; set; }

    /// <summary>
    /// (Vide Dicionário NeoX) Campo booleano que indicará se o parâmetro está inativo, caso esteja, não será processado ou considerado na execução da transação.
    /// </summary>
    public bool Inativo { get; set; }

    /// <summary>
    /// ID do parâmetro válido atualizado na tabela de controle para valor fixo, utilizado na tela de Gestão de Parâmetros para transações de Código Fonte que possuem objetos de Processamento com versões.
    /// </summary>
    public long? IdParametroValido { get; set; }

    /// <summary>
    /// (vide dicionário Beltaro) Campo Uniqueidentifier, com único propósito de identificar elementos individuais e mantê-los segregados de outros valores levando em consideração exclusivamente a variabilidade dos valores do Parâmetro.
    /// </summary>
    public Guid? UidTabela { get; set; }
}
