/*
 * Resolves an invoice line's tax exception in two reads, or three when an id comes back: the
 * branch's MatrizFiscal, then the id from a scalar SQL function, then that exception's codes. All
 * reads use one injected TeltaRenContext, and nothing is written.
 */
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class NotaFiscalRepository : INotaFiscalRepository
    {
        private readonly TeltaRenContext context;

        public NotaFiscalRepository(TeltaRenContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Resolves the tax exception of an invoice line with the database function
        /// FX_ID_EXCECAO_IMPOSTO, passing the branch's fiscal head office as its matrix, and
        /// reads the IBS/CBS codes of the exception found. No exception gives a null id.
        /// </summary>
        public async Task<TaxException> InvoiceTaxException(int ctbTipoOperacao, string cliFor, int indicadorCfop, string entradaSaida, string filial, DateTime emissao, string tributOrigem, string codigoFiscalOperacao, string referencia, string nomeCliFor, string tipoItem, string natureza, string codFilial)
        {
            // The filial argument is matched against DescricaoFilial, not a code. When no row
            // matches or its MatrizFiscal is null, filial itself is sent as the matrix.
            var matrizFiscal = await context.Filiais
                .Where(f => f.DescricaoFilial == filial)
                .Select(f => f.MatrizFiscal)
                .FirstOrDefaultAsync() ?? filial;

            // Values bind by position to @p0 through @p13, so their order must follow the
            // function's arguments. Null strings go as empty strings, indicadorCfop goes as text,
            // and the column is aliased Value because a scalar SqlQueryRaw reads that name.
            var taxExceptionId = await context.Database.SqlQueryRaw<int?>(
                    "SELECT dbo.FX_ID_EXCECAO_IMPOSTO (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13) AS [Value]",
                    ctbTipoOperacao, cliFor ?? "", indicadorCfop.ToString(), entradaSaida ?? "", matrizFiscal ?? "", filial ?? "", emissao,
                    tributOrigem ?? "", codigoFiscalOperacao ?? "", referencia ?? "", nomeCliFor ?? "", tipoItem ?? "", natureza ?? "", codFilial ?? "")
                .FirstOrDefaultAsync();

            var taxException = new TaxException { TaxExceptionId = taxExceptionId };

            if (taxExceptionId != null)
            {
                // If the id matches no row, excecao is null and both codes are set to null.
                var excecao = await context.CtbExcecaoImpostos
                    .Where(e => e.IdExcecaoImposto == taxExceptionId)
                    .Select(e => new { e.CstIbsCbs, e.Cclasstrib })
                    .FirstOrDefaultAsync();
                taxException.CstIbsCbs = excecao?.CstIbsCbs;
                taxException.Cclasstrib = excecao?.Cclasstrib;
            }

            return taxException;
        }
    }
}
