/*
 * Finds PrdTabelaPrecoIntegracao rows by two codes reached through navigation properties:
 * CodSistemaIntegracao and CodTabelaPreco.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdTabelaPrecoIntegracaoQuery : Query<PrdTabelaPrecoIntegracao>, IPrdTabelaPrecoIntegracaoQuery
{
	public PrdTabelaPrecoIntegracaoQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdTabelaPrecoIntegracaoQuery ByCodSistemaIntegracaoCodTabelaPreco(string codSistemaIntegracao, string codTabelaPreco)
	{
		// Both navigations become joins in the translated SQL. A row matches only when both codes
		// match, and a row missing either related record drops out.
		Queryable = Queryable.Where(x => x.IdTcsSistemaIntegracaoNavigation.CodSistemaIntegracao == codSistemaIntegracao
				&& x.IdPrdTabelaPrecoNavigation.CodTabelaPreco == codTabelaPreco);

		return this;
	}
}
