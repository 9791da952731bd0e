/*
 * Carries a single CodigoCliente string, with no validation attributes.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries
{
    public class ClienteVarejoQuery
    {
        public string CodigoCliente { get; set; }
    }
}
