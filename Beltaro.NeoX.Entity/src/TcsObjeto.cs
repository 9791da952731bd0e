namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela de definição dos Objetos do Produto de Economista Ágil, dentre eles, BO, Layout, Regra Externa, Regra Derivada. Estes objetos são armazenados como XML, assim como as regras derivadas no formato .dll e suas dependências no formato .zip.
/// </summary>
public partial class TcsObjeto
{
    /// <summary>
    /// Primary key; TcsObjetoConteudo and TcsObjetoPermissao rows refer back to it through their
    /// own IdObjeto.
    /// </summary>
    public long IdObjeto { get; set; }

    /// <summary>
    /// Stored as a byte, so any type code must stay between 0 and 255.
    /// </summary>
    public byte LxTipoObjeto { get; set; }

    /// <summary>
    /// Declared non-nullable and initialised with null!, so callers must assign it before saving;
    /// the compiler does not enforce this.
    /// </summary>
    public string DescObjeto { get; set; } = null!;

    public string ClasseNome { get; set; } = null!;

    public string PathObjeto { get; set; } = null!;

    /// <summary>
    /// Controle de sincronismo com RM. Não funciona para o DataUpdate e NOT NULL estar Formatado como Trigger, a existência do campo serve para sincronismo com o RM, afim de verificar a existência de revisão dos objetos no banco.\n\n\n            Derivada: apesar desta coluna existir e ser obrigatório, este campo não é utilizado no eConomista, dado que como as regras derivadas já possuem eventos separados para cada ponto de interceptação, a atualização da rotina também já acontece por este método, e não há necessidade de diferenciar o acontecimento nela\n\n\n            Json: apesar deste campo ser obrigatório, ele não é utilizado da maneira tradicional dentro do Avatar por ser um campo para mantenabilidade dos XMLs, motivo de aceitar nulos e aumentar os 4 bytes de uma coluna do tipo int. O comportamento deste campo acaba sendo disparado por um outro método dentro do Avatar, portando o campo pode ficar null no Banco.
    /// </summary>
    public int IdBeltaro { get; set; }
}
