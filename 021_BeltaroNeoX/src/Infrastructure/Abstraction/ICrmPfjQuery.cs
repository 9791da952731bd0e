using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ICrmPfjQuery : IQuery<CrmPfj>
    {
        ICrmPfjQuery ByCnpjCpf(string cnpjCpf);
        ICrmPfjQuery ByCpfCnpj(string cpfcnpj);
        ICrmPfjQuery ByDescending();
        ICrmPfjQuery ByIdBandeiraRede(int? IdBandeiraRede);
        ICrmPfjQuery ByCnpjCpfIdBandeiraRede(string cnpjCpf, int? IdBandeiraRede);
        ICrmPfjQuery ByIdCrmPfj(long idCrmPfj);
        ICrmPfjQuery ByIdBeltaroCnpjCpfIdBandeiraRede(int? idBeltaro, string cnpjCpf, int? IdBandeiraRede);
    }
}
