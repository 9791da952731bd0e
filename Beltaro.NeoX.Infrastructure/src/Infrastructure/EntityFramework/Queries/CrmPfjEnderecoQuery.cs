/*
 * Filters CrmPfjEndereco rows by address columns, owner id, type code and inactive flag. The
 * instance keeps its conditions between calls, so one instance carries the conditions of every
 * earlier By call. Two lookups that need different filters should not share it in the middle of a
 * chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    /// <summary>
    /// Every By method narrows the same Queryable in place and returns this. AsQueryable hands the
    /// query back and resets it, so each lookup starts from a clean query.
    /// </summary>
    public class CrmPfjEnderecoQuery : Query<CrmPfjEndereco>, ICrmPfjEnderecoQuery
    {
        /// <summary>
        /// Holds the same context that the constructor passes to the base class.
        /// </summary>
        private readonly NeoXContext _Context;

        public CrmPfjEnderecoQuery(NeoXContext context) : base(context)
        {
            _Context = context;
        }

        public ICrmPfjEnderecoQuery ByBairro(string bairro)
        {
            Queryable = Queryable.Where(x => x.Bairro == bairro);
            return this;
        }

        /// <summary>
        /// The value is matched exactly as given, so "01000-000" and "01000000" count as different
        /// values here; letter case follows the database collation.
        /// </summary>
        public ICrmPfjEnderecoQuery ByCep(string cep)
        {
            Queryable = Queryable.Where(x => x.Cep == cep);
            return this;
        }

        public ICrmPfjEnderecoQuery ByCidade(string cidade)
        {
            Queryable = Queryable.Where(x => x.Cidade == cidade);
            return this;
        }

        public ICrmPfjEnderecoQuery ByDescPais(string descPais)
        {
            Queryable = Queryable.Where(x => x.DescPais == descPais);
            return this;
        }

        public ICrmPfjEnderecoQuery ByIdCrmPfj(long idCrmPfj)
        {
            Queryable = Queryable.Where(x => x.IdCrmPfj == idCrmPfj);
            return this;
        }

        public ICrmPfjEnderecoQuery ByInativo(bool inativo)
        {
            Queryable = Queryable.Where(x => x.Inativo == inativo);
            return this;
        }

        public ICrmPfjEnderecoQuery ByLogradouro(string logradouro)
        {
            Queryable = Queryable.Where(x => x.Logradouro == logradouro);
            return this;
        }

        /// <summary>
        /// Numero is a string, so "10" does not match a stored "10A" or " 10".
        /// </summary>
        public ICrmPfjEnderecoQuery ByNumero(string numero)
        {
            Queryable = Queryable.Where(x => x.Numero == numero);
            return this;
        }

        public ICrmPfjEnderecoQuery ByTipoEndereco(byte LxTipoEndereco)
        {
            Queryable = Queryable.Where(x => x.LxTipoEndereco == LxTipoEndereco);
            return this;
        }
        
        /// <summary>
        /// Puts four conditions in one Where and returns the same rows as chaining ByIdCrmPfj,
        /// ByCep, ByLogradouro and ByNumero. For example, idCrmPfj 7, cep "01000-000", logradouro
        /// "Rua A" and numero "10" match only a row that holds all four exact values.
        /// </summary>
        public ICrmPfjEnderecoQuery ByCrmPfjEndereco(long idCrmPfj, string cep, string logradouro, string numero)
        {
            this.Queryable = this.Queryable.Where(x => x.IdCrmPfj == idCrmPfj
                                                              && x.Cep == cep
                                                              && x.Logradouro == logradouro
                                                              && x.Numero == numero);
            return this;
        }
    }
}
