/*
 * Query over ClientesVarejo with a chainable filter by CodigoCliente and two taking a CpfCgc
 * string, ByCpfCpnj and ByCpfCpnjWhere, each returning the query type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IClientesVarejoQuery : IQuery<ClientesVarejo>
    {
        IClientesVarejoQuery ByCodigoCliente(string CodigoCliente);
        IClientesVarejoQuery ByCpfCpnj(string CpfCgc);
        IClientesVarejoQuery ByCpfCpnjWhere(string CpfCgc);
    }
}
