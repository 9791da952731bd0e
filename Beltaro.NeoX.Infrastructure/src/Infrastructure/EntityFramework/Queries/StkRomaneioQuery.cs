/*
 * Filters StkRomaneio rows by their own id, by fields of the linked StkRomaneioNf, or by the
 * CnpjCpf of a linked party. Each method wraps the inherited Queryable in another Where and
 * returns this, so chained filters combine with AND.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class StkRomaneioQuery : Query<StkRomaneio>, IStkRomaneiosQuery
	{
		public StkRomaneioQuery(NeoXContext context) : base(context)
		{
		}

		public IStkRomaneiosQuery ByCpfCnpfTbcPfj(string cpfCnpj)
		{
			// Rows without a linked TbcPfj drop out, and the null test makes that explicit before
			// CnpjCpf is compared.
			Queryable = Queryable.Where(w => w.StkRomaneioNf.TbcPfj != null && w.StkRomaneioNf.TbcPfj.CnpjCpf == cpfCnpj);

			return this;
		}

		public IStkRomaneiosQuery ByCpfCnpfFilial(string cpfCnpj)
		{
			// Walks two levels of TbcFilialPfj, and a row missing either level is excluded.
			Queryable = Queryable.Where(w => w.TbcFilialPfj != null && w.TbcFilialPfj.TbcFilialPfj != null && w.TbcFilialPfj.TbcFilialPfj.CnpjCpf == cpfCnpj);

			return this;
		}
		public IStkRomaneiosQuery ByIdStkRomaneio(long idStkRomaneio)
		{
			Queryable = Queryable.Where(w => w.IdStkRomaneio == idStkRomaneio);

			return this;
		}

		public IStkRomaneiosQuery ByNfSerie(string nfSerie)
		{
			Queryable = Queryable.Where(w => w.StkRomaneioNf.NfSerie == nfSerie);

			return this;
		}
		public IStkRomaneiosQuery ByNumeroNf(long? numeroNf)
		{
			// When numeroNf is null, the translated query tests NfNumero IS NULL, so it matches
			// rows whose number is null.
			Queryable = Queryable.Where(w => w.StkRomaneioNf.NfNumero == numeroNf);

			return this;
		}
		public IStkRomaneiosQuery ByExIdNotaFiscalEntrada(long exIdNotaFicalEntrada)
		{
			Queryable = Queryable.Where(w => w.StkRomaneioNf.ExIdNotaFiscalEntrada == exIdNotaFicalEntrada);

			return this;
		}
		public IStkRomaneiosQuery ByExIdNotaFiscalSaida(long exIdNotaFicalSaida)
		{
			Queryable = Queryable.Where(w => w.StkRomaneioNf.ExIdNotaFiscalSaida == exIdNotaFicalSaida);

			return this;
		}
		public IStkRomaneiosQuery ByTipoEmissao(int tipoEmissao)
		{
			Queryable = Queryable.Where(w => w.StkRomaneioNf.LxTipoEmissao == tipoEmissao);

			return this;
		}


		
	}
}
