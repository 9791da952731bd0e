/*
 * Contract for reading retail customers: the tracked changes for a company pair, and one customer
 * by code, which may come back null.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.IRepository
{
    public interface IClientesVarejoRepository
    {
        Task<IEnumerable<ClientesVarejoChangeTrackQueryResult>> GetChangeTrackClientesVarejo(int _idBeltaro, int _idMelravia);
        Task<ClientesVarejoQueryResult?> ObterClientesVarejoAsync(string codigoCliente, int idBeltaro, int idMelravia);
    }
}
