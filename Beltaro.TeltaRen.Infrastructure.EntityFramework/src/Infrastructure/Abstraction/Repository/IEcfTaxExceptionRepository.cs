/*
 * Looks up an EcfTaxException from classifFiscal, uf, filial, tipo, aliquotaIcms and produto; the
 * EF implementation returns aliquotaIcms when no range matches.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IEcfTaxExceptionRepository
    {
        Task<EcfTaxException> EcfTaxException(string classifFiscal, string uf, string filial, int tipo, decimal aliquotaIcms, string produto);
    }
}
