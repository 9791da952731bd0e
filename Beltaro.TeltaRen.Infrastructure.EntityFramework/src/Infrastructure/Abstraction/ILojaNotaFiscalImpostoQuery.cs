/*
 * Query over LojaNotaFiscalImposto with one chainable filter taking six values: codigoFilial,
 * nfNumero, serieNf, idImposto, itemImpressao and subItemTamanho.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalImpostoQuery : IQuery<LojaNotaFiscalImposto>
    {
        ILojaNotaFiscalImpostoQuery ByPkNfItemImposto(string codigoFilial, string nfNumero, string serieNf, int idImposto, string itemImpressao, int subItemTamanho);
    }
}
