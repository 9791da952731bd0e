/*
 * Request object with two strings, CodigoCliente and CpfCgc, both null by default.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllClientesVarejoQuery
{
    public string CodigoCliente { get; set; }

    public string CpfCgc { get; set; }
}
