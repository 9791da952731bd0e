/*
 * Query over LojaNotaFiscalItem with one chainable filter by codigoFilial, nfNumero, serieNf,
 * itemImpressao and subItemTamanho.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalItemQuery : IQuery<LojaNotaFiscalItem>
    {
        ILojaNotaFiscalItemQuery ByPklojaNfItem(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho);
    }
}
