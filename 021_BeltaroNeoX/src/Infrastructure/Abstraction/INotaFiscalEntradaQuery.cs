using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface INotaFiscalEntradaQuery : IQuery<LnfNotaFiscalEntrada>
    {
        INotaFiscalEntradaQuery ByIdNotaFiscalEntrada(long? idNotaFiscalEntrada);
        INotaFiscalEntradaQuery ByIdAtendimento(long? idAtendimento);
        INotaFiscalEntradaQuery WithAllJoins();
        Task<List<LnfNotaFiscalEntrada?>> GetNotaFiscalEntradasByIdAtendimento(long? idAtendimento);
        Task<List<LnfNotaFiscalEntrada?>> GetNotaFiscalEntradasByIdNotaFiscalEntrada(long? idNotaFiscalEntrada);
        Task<List<LnfNotaFiscalEntrada?>> GetStkRomaneioNfEntradas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento);
    }
}
