/*
 * Price markdown request made of a header and at least one item, validated through DataAnnotations
 * attributes whose Portuguese messages name the camel-case field at fault.
 */
using System.ComponentModel.DataAnnotations;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddPrecoRemarcacaoCommand
{
    /// <summary>
    /// Starts null through null!, so a request without a header fails Required.
    /// </summary>
    [Required(ErrorMessage = "Cabeçalho da remarcação é obrigatório.")]
    public AddPrecoRemarcacao Remarcacao { get; set; } = null!;

    /// <summary>
    /// An omitted Items keeps its [] initializer, so Required passes and MinLength(1) rejects it
    /// with the "pelo menos um item" message; an explicit null fails Required instead.
    /// </summary>
    [Required(ErrorMessage = "Os itens da remarcação são obrigatórios.")]
    [MinLength(1, ErrorMessage = "Informe pelo menos um item da remarcação.")]
    public List<AddPrecoRemarcacaoItem> Items { get; set; } = [];
}

public class AddPrecoRemarcacao
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    /// <summary>
    /// The regex runs on the Guid's text form, and its negative lookahead rejects
    /// 00000000-0000-0000-0000-000000000000. A missing or empty idLote therefore fails, even though
    /// a Guid is never null.
    /// </summary>
    [Required(ErrorMessage = "O identificador do lote (idLote) é obrigatório.")]
    [RegularExpression("^(?!0{8}-0{4}-0{4}-0{4}-0{12}$).+$", ErrorMessage = "O identificador do lote (idLote) é obrigatório.")]
    public Guid IdLote { get; set; }

    [Required(ErrorMessage = "O tipo de preço (lxTipoPreco) é obrigatório.")]
    public byte LxTipoPreco { get; set; }

    /// <summary>
    /// Required rejects null, empty and whitespace-only strings, since AllowEmptyStrings is not
    /// set; the same holds for each required string below.
    /// </summary>
    [Required(ErrorMessage = "O código da tabela de preço (codTabelaPreco) é obrigatório.")]
    public string CodTabelaPreco { get; set; } = default!;

    [Required(ErrorMessage = "A descrição da tabela de preço (descTabelaPreco) é obrigatória.")]
    public string DescTabelaPreco { get; set; } = default!;

    [Required(ErrorMessage = "O código da bandeira/rede (codBandeiraRede) é obrigatório.")]
    public string CodBandeiraRede { get; set; } = default!;

    [Required(ErrorMessage = "A sigla da moeda (siglaMoeda) é obrigatória.")]
    public string SiglaMoeda { get; set; } = default!;

    /// <summary>
    /// Besides the ids and Inativo, the end of validity and the note are the only header fields
    /// left optional.
    /// </summary>
    public DateTime? DataFimVigencia { get; set; }

    public string? Obs { get; set; }

    [Required(ErrorMessage = "O nome da filial (nomeFilial) é obrigatório.")]
    public string NomeFilial { get; set; } = default!;

    public bool Inativo { get; set; }
}

public class AddPrecoRemarcacaoItem
{
    [Required(ErrorMessage = "O código do artigo (codArtigo) é obrigatório.")]
    public string CodArtigo { get; set; } = default!;

    [Required(ErrorMessage = "O código do SKU (codSku) é obrigatório.")]
    public string CodSku { get; set; } = default!;

    [Required(ErrorMessage = "O preço (preco) é obrigatório.")]
    public decimal Preco { get; set; }

    [Required(ErrorMessage = "O preço original (precoOriginal) é obrigatório.")]
    public decimal PrecoOriginal { get; set; }

    [Required(ErrorMessage = "O indicador de artigo (indicaArtigo) é obrigatório.")]
    public bool IndicaArtigo { get; set; }

    [Required(ErrorMessage = "O indicador de kit (indicaKit) é obrigatório.")]
    public bool IndicaKit { get; set; }
}
