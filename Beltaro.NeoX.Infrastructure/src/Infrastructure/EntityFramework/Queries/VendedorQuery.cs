/*
 * Looks up LjvVendedor rows by id, name or CPF. Each filter is applied only when its argument is
 * present, and after filtering it calls WithAllSelect. That call projects the listed fields and
 * runs the query at once, so the query then holds rows in memory. Any operation chained after a
 * filter therefore runs in memory on those rows instead of being translated to SQL.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;



namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class VendedorQuery : Query<LjvVendedor>, IVendedorQuery
    {
        private readonly NeoXContext _Context;

        public VendedorQuery(NeoXContext context) : base(context)
        {
            _Context = context;
        }

        public IVendedorQuery ByVendedor(int? idVendedor)
        {
            // When the id is null, no filter and no projection are applied and the query is
            // returned as it was.
            if (idVendedor.HasValue)
            {
                Queryable = Queryable.Where(qr => qr.IdVendedor == idVendedor);
                WithAllSelect();
            }
            return this;
        }

        public IVendedorQuery ByVendedor(string nomeVendedor)
        {
            // A null or empty name skips the filter, so an empty string does not match rows with
            // an empty name.
            if (!string.IsNullOrEmpty(nomeVendedor))
            {
                Queryable = Queryable.Where(qr => qr.NomeVendedor == nomeVendedor);
                WithAllSelect();
            }
            return this;
        }

        public IVendedorQuery ByVendedorCpf(string cpf)
        {
            if (!string.IsNullOrEmpty(cpf))
            {
                Queryable = Queryable.Where(qr => qr.Cpf == cpf);
                WithAllSelect();
            }

             return this;
        }

        public IVendedorQuery WithAllJoins()
        {
            return this;
        }

        /// <summary>
        /// Only the properties listed below are copied into new LjvVendedor objects. ToList runs
        /// the query built up to this point, and AsQueryable wraps the resulting list, so later
        /// Where calls filter that list in memory. If two filters are chained, the second one works
        /// on rows the first one already loaded.
        /// </summary>
        public IVendedorQuery WithAllSelect()
        {

            Queryable = Queryable.Select(sl => new LjvVendedor
            {
                IdBeltaro = sl.IdBeltaro,
                IdMelravia = sl.IdMelravia,
                CodVendedor = sl.CodVendedor,
                VendedorApelido = sl.VendedorApelido,
                NomeVendedor = sl.NomeVendedor,
                IndicaOperadorCaixa = sl.IndicaOperadorCaixa,
                PorcentagemComissao = sl.PorcentagemComissao,
                Cpf = sl.Cpf,
                IndicaGerente = sl.IndicaGerente,
                Senha = sl.Senha,
                DataDesativacao = sl.DataDesativacao,
                DataAtivacao = sl.DataAtivacao,
                DescCargo = sl.DescCargo,
                IndicaAcessoGerencial = sl.IndicaAcessoGerencial,
                Inativo = sl.Inativo,
                Email = sl.Email,
                LjvCaixaCtrlOperadorCaixa = sl.LjvCaixaCtrlOperadorCaixa,
            }).ToList().AsQueryable();

            return this;
        }
    }
}
