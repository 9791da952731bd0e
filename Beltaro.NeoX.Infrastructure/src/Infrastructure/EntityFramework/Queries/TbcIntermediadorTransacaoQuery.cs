/*
 * Looks up TbcIntermediadorTransacao rows by IdBeltaro, by CNPJ or by their own id. It also
 * resolves an administrative intermediary into its operational one. The filter methods add Where
 * clauses to the inherited Queryable and return this. The Get methods run a filter and take the
 * first match with FirstOrDefault.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;
using Microsoft.EntityFrameworkCore;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcIntermediadorTransacaoQuery(NeoXContext context) : Query<TbcIntermediadorTransacao>(context),
    ITbcIntermediadorTransacaoQuery
{
    /// <summary>
    /// Compares the argument with IdBeltaro.
    /// </summary>
    public ITbcIntermediadorTransacaoQuery ById(int id)
    {
        Queryable = Queryable.Where(x => x.IdBeltaro == id);

        return this;
    }

    /// <summary>
    /// Filters on the same column as ByCnpjIntermediador.
    /// </summary>
    public ITbcIntermediadorTransacaoQuery ByCnpj(string cnpj)
    {
        Queryable = Queryable.Where(x => x.CnpjIntermediador == cnpj);

        return this;
    }

    public ITbcIntermediadorTransacaoQuery ByIdIntermediadorOperacional(int? idIntermediadorOperacional)
    {
        Queryable = Queryable.Where(w => w.IdIntermediadorTransacao == idIntermediadorOperacional);

        return this;
    }

    public ITbcIntermediadorTransacaoQuery ByCnpjIntermediador(string cnpjIntermediador)
    {
        Queryable = Queryable.Where(w => w.CnpjIntermediador == cnpjIntermediador);

        return this;
    }

    /// <summary>
    /// Returns null when no row has the given id.
    /// </summary>
    public TbcIntermediadorTransacao GetIntermediadorTransacaoPorId(int? idIntermediadorOperacional)
    {
        return ByIdIntermediadorOperacional(idIntermediadorOperacional).AsQueryable().FirstOrDefault();
    }

    /// <summary>
    /// Loads the administrative record first. If it has ExIdIntermediadorTransacao, the operational
    /// record is loaded by that id. If not, it is looked up by the administrative record's CNPJ.
    /// The result is null when the administrative record is missing or neither lookup finds a row.
    /// </summary>
    public TbcIntermediadorTransacao GetIntermediadorTransacaoOperacionalPorIdAdm(int? idIntermediadorAdministrativo)
    {
        TbcIntermediadorTransacao intermediadorTransacao = null;

        // Each lookup ends in AsQueryable, which resets the Queryable, so each starts from a clean
        // query.
        var intermediadorAdministrativo = GetIntermediadorTransacaoPorId(idIntermediadorAdministrativo);

        if (intermediadorAdministrativo is not null)
        {
            if (intermediadorAdministrativo.ExIdIntermediadorTransacao.HasValue)
            {
                intermediadorTransacao = GetIntermediadorTransacaoPorId(intermediadorAdministrativo.ExIdIntermediadorTransacao);
            }
            else
            {
                intermediadorTransacao = ByCnpjIntermediador(intermediadorAdministrativo.CnpjIntermediador).AsQueryable().FirstOrDefault();
            }
        }
        return intermediadorTransacao;
    }
}
