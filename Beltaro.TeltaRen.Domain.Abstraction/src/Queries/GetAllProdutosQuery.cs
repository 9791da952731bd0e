/*
 * Request object with a nullable Id, a code, and a Descricao that defaults to an empty string.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllProdutosQuery
{
    public int? Id { get; set; }
    
    public string CodProduto { get; set; }
    
    public string Descricao { get; set; } = string.Empty;
}
