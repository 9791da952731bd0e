/*
 * Request object carrying only a NomeCliFor string, null when not set.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllCadastroCliForQuery
{
    public string NomeCliFor { get; set; }
}
