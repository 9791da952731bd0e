using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    /// <summary>
    /// Parties (TbcPfj): filters chain on the shared Queryable; ResolveTransportadora matches a
    /// carrier against the stored ones.
    /// </summary>
    public class PfjQuery : Query<TbcPfj>, IPfjQuery
    {
        private readonly NeoXContext _context;

        public PfjQuery(NeoXContext context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Exact comparison, so a formatted and an unformatted document number do not match.
        /// </summary>
        public IPfjQuery ByCnpjCpf(string cnpjCpf)
        {
            Queryable = Queryable.Where(w => w.CnpjCpf == cnpjCpf);
            return this;
        }

        /// <summary>
        /// Looks the carrier up by its party's CNPJ/CPF in the party's IdBeltaro, among active
        /// carriers unless incluirInativas. A stored carrier is returned as stored, with its party.
        /// Otherwise the given carrier is returned, its party marked as a carrier; unless dryRun it
        /// is saved first, with its party, and comes back with the ids the save gave it.
        /// </summary>
        public TbcTransportadora ResolveTransportadora(TbcTransportadora transportadora, bool incluirInativas, bool dryRun)
        {
            var tbcPfj = transportadora?.TbcPfj;
            if (tbcPfj == null || string.IsNullOrEmpty(tbcPfj.CnpjCpf))
                return transportadora;

            var existente = _context.TbcTransportadora
                .AsNoTracking()
                .Include(tb => tb.TbcPfj)
                .FirstOrDefault(w => w.TbcPfj.CnpjCpf == tbcPfj.CnpjCpf
                                     && w.TbcPfj.IdBeltaro == tbcPfj.IdBeltaro
                                     && (incluirInativas || !w.Inativo));
            if (existente != null)
                return existente;

            tbcPfj.IndicaTransportadora = true;
            if (!dryRun)
            {
                _context.TbcTransportadora.Add(transportadora);
                _context.SaveChanges();
            }

            return transportadora;
        }
    }
}
