/*
 * Filters nature-of-operation rows by description, by one code or by a list of codes, each
 * narrowing the inherited Queryable and returning this. The methods are explicit interface
 * implementations, so callers must hold an ILojasNaturezaOperacaoQuery reference to reach them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojasNaturezaOperacaoQuery : Query<LojasNaturezaOperacao>, ILojasNaturezaOperacaoQuery
    {
        public LojasNaturezaOperacaoQuery(TeltaRenContext context) : base(context)
        {

        }
        ILojasNaturezaOperacaoQuery ILojasNaturezaOperacaoQuery.ByDescNaturezaOperacao(string descNaturezaOperacao)
        {
            // A null or empty description adds no filter.
            if (!string.IsNullOrEmpty(descNaturezaOperacao)) Queryable = Queryable.Where(x => x.NaturezaDescricao.Equals(descNaturezaOperacao));
            return this;
        }

        ILojasNaturezaOperacaoQuery ILojasNaturezaOperacaoQuery.ByNaturezaOperacaoCodigo(string naturezaOperacaoCodigo)
        {
            if (!string.IsNullOrEmpty(naturezaOperacaoCodigo)) Queryable = Queryable.Where(x => x.NaturezaOperacaoCodigo.Equals(naturezaOperacaoCodigo));
            return this;
        }

        ILojasNaturezaOperacaoQuery ILojasNaturezaOperacaoQuery.ByNaturezaOperacaoCodigoList(List<string> naturezaOperacaoCodigo)
        {
            // A null list skips the filter, but an empty list matches no row because Contains
            // finds nothing; duplicate codes change nothing.
            if (naturezaOperacaoCodigo != null) Queryable = Queryable.Where(x => naturezaOperacaoCodigo.Contains(x.NaturezaOperacaoCodigo));
            return this;
        }
    }


}
