/*
 * Chainable query over document series per branch (MvdDocumentoSerieFilial). Its three filters, by
 * branch CNPJ, series code and fiscal model id, each return the interface, so they combine.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IMvdDocumentoSerieFilialQuery : IQuery<MvdDocumentoSerieFilial>
    {
        IMvdDocumentoSerieFilialQuery ByCnpjFilial(string cnpjFilial);
        IMvdDocumentoSerieFilialQuery ByCodSerie(string codSerie);
        IMvdDocumentoSerieFilialQuery ByIdModeloFiscal(int idModeloFiscal);
    }
}
