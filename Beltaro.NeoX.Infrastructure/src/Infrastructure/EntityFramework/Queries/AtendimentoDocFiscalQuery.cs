/*
 * Builds filters over LjvAtendimentoDocFiscal rows by narrowing the inherited Queryable and
 * returning itself, so calls chain and their conditions combine with AND.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class AtendimentoDocFiscalQuery : Query<LjvAtendimentoDocFiscal>, ILjvAtendimentoDocFiscalQuery
    {

        public AtendimentoDocFiscalQuery(NeoXContext context) : base(context)
        {
        }


        public ILjvAtendimentoDocFiscalQuery ByAtendimento(long? id)
        {
            // A null id leaves the query unchanged; otherwise only rows with status 0 or
            // VENDA_REALIZADA_EMITIDA are kept, which EF translates to an IN list.
            if (id != null)
                Queryable = Queryable.Where(qr => qr.IdAtendimento == id && new short[] { 0, (short)EnumLxStatusNF.VENDA_REALIZADA_EMITIDA }.Contains(qr.LxStatusNf));

            return this;
        }

        public ILjvAtendimentoDocFiscalQuery ByAtendimentoDocFiscal(long? id)
        {
            if (id != null)
                Queryable = Queryable.Where(qr => qr.IdAtendimentoDocFiscal == id && new short[] { 0, (short)EnumLxStatusNF.VENDA_REALIZADA_EMITIDA }.Contains(qr.LxStatusNf));

            return this;
        }

        /// <summary>
        /// Adds nothing to the query; it returns the same instance so it can sit in a chain.
        /// </summary>
        public ILjvAtendimentoDocFiscalQuery WithAllJoins()
        {
            return this;
        }
    }
}
