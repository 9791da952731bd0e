using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalQuery : IQuery<LojaNotaFiscal>
    {
        ILojaNotaFiscalQuery ByChaveNfe(string chaveNfe);
        ILojaNotaFiscalQuery ByCodigoFilial(string codigoFilial);
        ILojaNotaFiscalQuery ByNfNumero(string nfNumero);
        ILojaNotaFiscalQuery ByPkNf(string codigoFilial, string nfNumero, string serieNf);
        ILojaNotaFiscalQuery BySerieNf(string serieNf);
    }
}
