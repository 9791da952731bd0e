/*
 * Narrows ClientesAtacado rows by client, client code, CgcCpf or Clifor value. Each method wraps
 * the inherited Queryable in another Where and returns this. A chain such as
 * ByCodCliente("10").ByCgcCpf(x) therefore keeps only rows that meet both conditions. Null or
 * empty arguments add no condition.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ClientesAtacadoQuery : Engine.Infrastructure.Query<ClientesAtacado>, IClientesAtacadoQuery
    {
        public ClientesAtacadoQuery(TeltaRenContext context) : base(context)
        {
        }


        public IClientesAtacadoQuery ByClienteAtacado(string clienteAtacado)
        {
            // An empty argument is treated as not supplied, so calling every method with empty
            // strings returns all rows.
            if (!string.IsNullOrEmpty(clienteAtacado))
            {
                Queryable = Queryable.Where(x => x.ClienteAtacado.Equals(clienteAtacado));
            }

            return this;
        }

        public IClientesAtacadoQuery ByCodCliente(string codCliente)
        {
            if (!string.IsNullOrEmpty(codCliente))
            {
                Queryable = Queryable.Where(x => x.CodCliente.Equals(codCliente));
            }

            return this;
        }

        public IClientesAtacadoQuery ByCgcCpf(string cgcCpf)
        {
            if (!string.IsNullOrEmpty(cgcCpf))
            {
                Queryable = Queryable.Where(x => x.CgcCpf.Equals(cgcCpf));
            }

            return this;
        }

        public IClientesAtacadoQuery ByCliFor(string cliFor)
        {
            if (!string.IsNullOrEmpty(cliFor))
            {
                Queryable = Queryable.Where(x => x.Clifor.Equals(cliFor));
            }

            return this;
        }
    }
}
