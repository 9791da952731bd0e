using System;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Contém o objeto da tabela TCS_OBJETO em sua versão XML. Esta versão possui os controles de versão (revisão e autor), histórico de customizações do mesmo através do uso do Layout Personalizado (Quando usado em Business Object e Regras Derivadas) e o Grupo Econômico em que o objeto foi customizado (Quando usado em Business Object e Regras Derivadas).
/// </summary>
public partial class TcsObjetoConteudo
{
    /// <summary>
    /// Primary key; TcsObjetoPermissao.IdObjetoConteudo points at this value.
    /// </summary>
    public long IdObjetoConteudo { get; set; }

    /// <summary>
    /// Links the content row to its TcsObjeto, so one object may hold several content rows, one per
    /// LxConteudoObjeto kind.
    /// </summary>
    public long IdObjeto { get; set; }

    /// <summary>
    /// Especifica o tipo de conteúdo do campo CONTEUDO_XML. \n\n\n            0: Padrão\n\n\n            1: Customização.\n\n\n            2: Usuário.\n\n\n            Obrigatório para todos os tipos de Objetos.
    /// </summary>
    public byte LxConteudoObjeto { get; set; }

    /// <summary>
    /// XML product assembly
    /// </summary>
    public string? ConteudoXml { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM. Não funciona para o DataUpdate, a existência do campo serve para sincronismo com o RM, afim de verificar a existência de revisão dos objetos no banco.\n\n\n            Derivada: apesar desta coluna existir e ser obrigatório, este campo não é utilizado no eConomista, dado que como as regras derivadas já possuem eventos separados para cada ponto de interceptação, a atualização da rotina também já acontece por este método, e não há necessidade de diferenciar o acontecimento nela\n\n\n            Json: apesar deste campo ser obrigatório, ele não é utilizado da maneira tradicional dentro do Avatar por ser um campo para mantenabilidade dos XMLs, motivo de aceitar nulos e aumentar os 4 bytes de uma coluna do tipo int. O comportamento deste campo acaba sendo disparado por um outro método dentro do Avatar, portanto o campo pode ser null no banco.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Id do Grupo Econômico em que a customização foi realizada. Preenchido apenas quando o campo LX_CONTEUDO_OBJETO for 1-Customização.
    /// </summary>
    public int? IdMelravia { get; set; }

    /// <summary>
    /// Stays null whenever IdMelravia is null, which the comment above says happens unless the
    /// content kind is 1.
    /// </summary>
    public virtual TbcGrupoEconomico? IdMelraviaNavigation { get; set; }

    /// <summary>
    /// Optional one-to-one layout for this content; null when the content is not a layout.
    /// </summary>
    public virtual TcsLayout? TcsLayout { get; set; }
}
