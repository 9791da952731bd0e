/*
 * Filters CrmPfjEndereco by CEP, person id, street or number, each call returning the interface
 * for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjEnderecoQuery : IQuery<CrmPfjEndereco>
    {
        ICrmPfjEnderecoQuery ByCep(string cep);
        ICrmPfjEnderecoQuery ByIdCrmPfj(long idCrmPfj);
        ICrmPfjEnderecoQuery ByLogradouro(string logradouro);
        ICrmPfjEnderecoQuery ByNumero(string numero);
        /// <summary>
        /// Takes all four criteria in one call.
        /// </summary>
        ICrmPfjEnderecoQuery ByCrmPfjEndereco(long idCrmPfj, string cep, string logradouro, string numero);
    }
}
