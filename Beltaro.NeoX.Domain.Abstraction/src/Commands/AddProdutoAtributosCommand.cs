/*
 * Wraps an optional list of product attribute definitions.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddProdutoAtributosCommand
{
    public List<ProdutoDefinicao>? ProdutosDefinicaoAtributos { get; set; }

}
