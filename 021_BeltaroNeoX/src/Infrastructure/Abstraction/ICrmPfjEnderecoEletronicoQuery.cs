using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjEnderecoEletronicoQuery : IQuery<CrmPfjEndEletronico>
    {
        ICrmPfjEnderecoEletronicoQuery ByEnderecoEletronico(string EnderecoEletronico);
        ICrmPfjEnderecoEletronicoQuery ByInativo(bool inativo);
        ICrmPfjEnderecoEletronicoQuery ByTipoEndEletronico(byte LxTipoEndEletronico);
        ICrmPfjEnderecoEletronicoQuery ByIdCrmPfj(long IdCrmPfj);
    }
}
