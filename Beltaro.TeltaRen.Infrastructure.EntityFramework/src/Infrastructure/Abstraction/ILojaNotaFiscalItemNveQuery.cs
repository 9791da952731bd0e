/*
 * Query over LojaNotaFiscalItemNve filtered by the five values ByPklojaNfItem takes, plus an nve
 * string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalItemNveQuery : IQuery<LojaNotaFiscalItemNve>
    {
        ILojaNotaFiscalItemNveQuery ByPkNf(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho, string nve);
    }
}
