using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class EcfTaxExceptionRepository : IEcfTaxExceptionRepository
    {
        private readonly TeltaRenContext context;

        public EcfTaxExceptionRepository(TeltaRenContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Rate of the fiscal printer line: the state rate of the tax for the fiscal classification
        /// range that holds the product's classification, or the rate sent with the item when no
        /// range covers it.
        /// </summary>
        public async Task<EcfTaxException> EcfTaxException(string classifFiscal, string uf, string filial, int tipo, decimal aliquotaIcms, string produto)
        {
            var classif = classifFiscal?.Trim() ?? "";
            var aliquota = await context.ClassifFiscalImpostos
                .Where(c => c.Uf == uf && c.IdImposto == tipo
                         && string.Compare(c.ClassifFiscalInicial, classif) <= 0
                         && string.Compare(c.ClassifFiscalFinal, classif) >= 0)
                .Select(c => (decimal?)c.Aliquota)
                .FirstOrDefaultAsync();

            return new EcfTaxException { EcfAliquota = aliquota ?? aliquotaIcms };
        }
    }
}
