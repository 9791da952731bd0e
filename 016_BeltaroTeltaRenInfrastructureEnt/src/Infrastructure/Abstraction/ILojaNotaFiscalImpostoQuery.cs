using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalImpostoQuery : IQuery<LojaNotaFiscalImposto>
    {
        ILojaNotaFiscalImpostoQuery ByPkNfItem(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho);
        ILojaNotaFiscalImpostoQuery ByPkNfItemImposto(string codigoFilial, string nfNumero, string serieNf, int idImposto, string itemImpressao, int subItemTamanho);
    }
}
