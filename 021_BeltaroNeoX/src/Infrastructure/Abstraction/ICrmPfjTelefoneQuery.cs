using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjTelefoneQuery : IQuery<CrmPfjTelefone>
    {
        ICrmPfjTelefoneQuery ByDdd(string ddd);
        ICrmPfjTelefoneQuery ByDdi(string ddi);
        ICrmPfjTelefoneQuery ByInativo(bool inativo);
        ICrmPfjTelefoneQuery ByTelefone(string telefone);
        ICrmPfjTelefoneQuery ByIdCrmPfj(long IdCrmPfj);
    }
}
