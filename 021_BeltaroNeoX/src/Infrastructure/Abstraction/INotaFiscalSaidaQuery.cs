using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface INotaFiscalSaidaQuery : IQuery<LnfNotaFiscalSaida>
    {
        INotaFiscalSaidaQuery ByIdNotaFiscalSaida(long? idNotaFiscalSaida);
        INotaFiscalSaidaQuery ByIdAtendimento(long? idAtendimento);
        INotaFiscalSaidaQuery WithAllJoins();
        Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdAtendimento(long? idAtendimento);
        Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdNotaFiscalSaida(long? idNotaFiscalSaida);
        Task<List<LnfNotaFiscalSaida>> GetStkRomaneioNfSaidas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento);
    }
}
