/*
 * Chainable query over StkRomaneioNfRelacionadum rows. Its five filters are issuer CNPJ, fiscal
 * model, invoice number, series and access key, and each returns the interface, so they combine.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IStkRomaneioNfRelacionadaQuery : IQuery<StkRomaneioNfRelacionadum>
    {
        IStkRomaneioNfRelacionadaQuery ByCnpjEmitenteNf(string cnpj);
        IStkRomaneioNfRelacionadaQuery ByIdModeloFiscal(int idModeloFiscal);
        IStkRomaneioNfRelacionadaQuery ByNumeroNf(long numeroNf);
        IStkRomaneioNfRelacionadaQuery BySerieNf(string serieNf);
        IStkRomaneioNfRelacionadaQuery ByChaveAcessoNf(string chaveAcessoNf);
    }
}
