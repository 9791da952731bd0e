using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjEnderecoQuery : IQuery<CrmPfjEndereco>
    {
        ICrmPfjEnderecoQuery ByBairro(string bairro);
        ICrmPfjEnderecoQuery ByCep(string cep);
        ICrmPfjEnderecoQuery ByCidade(string cidade);
        ICrmPfjEnderecoQuery ByDescPais(string descPais);
        ICrmPfjEnderecoQuery ByIdCrmPfj(long idCrmPfj);
        ICrmPfjEnderecoQuery ByInativo(bool inativo);
        ICrmPfjEnderecoQuery ByLogradouro(string logradouro);
        ICrmPfjEnderecoQuery ByNumero(string numero);
        ICrmPfjEnderecoQuery ByTipoEndereco(byte LxTipoEndereco);
        ICrmPfjEnderecoQuery ByCrmPfjEndereco(long idCrmPfj, string cep, string logradouro, string numero);
    }
}
