/*
 * Builds filters on MvdDocumentoSerieFilial queries by branch CNPJ, series code and fiscal model
 * id. Each method adds a Where to the shared Queryable and returns this, so calls stack as AND
 * conditions in any order.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class MvdDocumentoSerieFilialQuery : Query<MvdDocumentoSerieFilial>, IMvdDocumentoSerieFilialQuery
{
	public MvdDocumentoSerieFilialQuery(NeoXContext context) : base(context)
	{
	}

	public IMvdDocumentoSerieFilialQuery ByCnpjFilial(string cnpjFilial)
	{
		// The CNPJ is compared as an exact string through the Filial and TbcFilialPfj navigations,
		// so its formatting must match the stored value.
		Queryable = Queryable.Where(w => w.Filial.TbcFilialPfj.CnpjCpf == cnpjFilial);

		return this;
	}

	public IMvdDocumentoSerieFilialQuery ByCodSerie(string codSerie)
	{
		Queryable = Queryable.Where(w => w.DocumentoSerie.CodSerie == codSerie);

		return this;
	}

	public IMvdDocumentoSerieFilialQuery ByIdModeloFiscal(int idModeloFiscal)
	{
		Queryable = Queryable.Where(w => w.DocumentoSerie.IdModeloFiscal == idModeloFiscal);

		return this;
	}
}
