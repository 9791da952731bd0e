/*
 * Fetches ParametroValor records asynchronously for the given array of parametros; what is
 * returned for keys that are not found is left to implementations.
 */
using Beltaro.Engine.AspNetCore.Abstraction.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Abstraction.Repository
{
    public interface IParametrosRepository
    {
        Task<IEnumerable<ParametroValor>> GetParametros(string[] parametros);
    }
}
