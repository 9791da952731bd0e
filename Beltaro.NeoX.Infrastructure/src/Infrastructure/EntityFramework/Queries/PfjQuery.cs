using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    /// <summary>
    /// Parties (TbcPfj): filters chain on the shared Queryable; the Resolve methods match a party
    /// or a carrier against the stored ones by CNPJ/CPF.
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

        public IPfjQuery ByPfj(string codigoPfj)
        {
            Queryable = Queryable.Where(w => w.CodigoPfj == codigoPfj);
            return this;
        }

        /// <summary>
        /// Matches the name against either the legal name or the trade name.
        /// </summary>
        public IPfjQuery ByRazaoSocialNomeCompletoOrNomeFantasiaApelido(string nome)
        {
            Queryable = Queryable.Where(w => w.RazaoSocialNomeCompleto == nome || w.NomeFantasiaApelido == nome);
            return this;
        }

        /// <summary>
        /// The stored party with the same CNPJ/CPF, untracked; otherwise the given one, which salvar
        /// inserts at once so that it comes back with its IdPfj.
        /// </summary>
        public TbcPfj ResolvePfj(TbcPfj tbcPfj, bool salvar)
        {
            if (tbcPfj == null || string.IsNullOrEmpty(tbcPfj.CnpjCpf))
                return tbcPfj;

            var existente = _context.TbcPfjs.AsNoTracking().FirstOrDefault(w => w.CnpjCpf == tbcPfj.CnpjCpf);
            if (existente != null)
                return existente;

            if (salvar)
            {
                _context.TbcPfjs.Add(tbcPfj);
                _context.SaveChanges();
            }

            return tbcPfj;
        }

        /// <summary>
        /// The stored carrier whose party has the same CNPJ/CPF (active ones only unless
        /// incluirInativas), with its party. Otherwise the given carrier, on the stored party with
        /// that CNPJ/CPF when there is one, its party marked as a carrier, added to the context: a
        /// dry run leaves it to the caller's save, otherwise it is saved at once.
        /// </summary>
        public TbcTransportadora ResolveTransportadora(TbcTransportadora transportadora, bool incluirInativas, bool dryRun)
        {
            var cnpjCpf = transportadora?.TbcPfj?.CnpjCpf;
            if (string.IsNullOrEmpty(cnpjCpf))
                return transportadora;

            var existente = _context.TbcTransportadora
                .AsNoTracking()
                .Include(tb => tb.TbcPfj)
                .FirstOrDefault(w => w.TbcPfj.CnpjCpf == cnpjCpf && (incluirInativas || !w.Inativo));
            if (existente != null)
                return existente;

            var tbcPfj = ResolvePfj(transportadora.TbcPfj, false);
            var pfjCadastrado = tbcPfj != transportadora.TbcPfj;
            if (pfjCadastrado)
                _context.TbcPfjs.Attach(tbcPfj);

            tbcPfj.IndicaTransportadora = true;
            transportadora.TbcPfj = tbcPfj;
            transportadora.IdTransportadora = tbcPfj.IdPfj;

            _context.TbcTransportadora.Add(transportadora);
            if (!dryRun)
                _context.SaveChanges();

            return transportadora;
        }
    }
}
