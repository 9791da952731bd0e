using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IVendedorQuery : IQuery<LjvVendedor>
    {
        IVendedorQuery ByVendedor(int? idVendedor);
        IVendedorQuery ByVendedor(string nomeVendedor);
        IVendedorQuery ByVendedorCpf(string cpf);
        IVendedorQuery WithAllJoins();
        IVendedorQuery WithAllSelect();
    }
}
