/*
 * Filters CrmPfj by document number, by document with an optional IdBandeiraRede, or by id; every
 * method returns the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjQuery : IQuery<CrmPfj>
    {
        ICrmPfjQuery ByCnpjCpf(string cnpjCpf);
        ICrmPfjQuery ByCpfCnpj(string cpfcnpj);
        ICrmPfjQuery ByCnpjCpfIdBandeiraRede(string cnpjCpf, int? IdBandeiraRede);
        ICrmPfjQuery ByIdCrmPfj(long idCrmPfj);
    }
}
