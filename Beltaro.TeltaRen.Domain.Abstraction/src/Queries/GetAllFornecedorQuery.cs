/*
 * Request object carrying only a CgcCpf string, null when not set.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllFornecedorQuery
{
    public string CgcCpf { get; set; }
}
