using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Movement lookups run over LojaNotaFiscal rows, keyed by branch, number and series.
    /// </summary>
    public class LojaEstoqueMovimentoQuery(TeltaRenContext context) : Query<LojaNotaFiscal>(context), ILojaEstoqueMovimentoQuery
    {
        public ILojaEstoqueMovimentoQuery ByPkLojaNotaFiscal(string codigoFilial, string nfNumero, string serieNf)
        {
            // Applies when any one argument is non-empty. The clause below joins the three
            // comparisons with AND, so a row matches only if every field equals its argument.
            if (!string.IsNullOrEmpty(codigoFilial) || !string.IsNullOrEmpty(nfNumero) || !string.IsNullOrEmpty(serieNf))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) && x.NfNumero.Equals(nfNumero) && x.SerieNf.Equals(serieNf));
            }
            return this;
        }
    }
}
