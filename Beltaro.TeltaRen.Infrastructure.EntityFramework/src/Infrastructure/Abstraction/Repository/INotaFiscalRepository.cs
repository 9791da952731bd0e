/*
 * Resolves a TaxException for an invoice line from thirteen values, which NotaFiscalRepository
 * passes on to a scalar database function.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface INotaFiscalRepository
    {
        Task<TaxException> InvoiceTaxException(int ctbTipoOperacao, string cliFor, int indicadorCfop, string entradaSaida, string filial, DateTime emissao, string tributOrigem, string codigoFiscalOperacao, string referencia, string nomeCliFor, string tipoItem, string natureza, string codFilial);
    }
}
