/*
 * Chainable query over party addresses (TbcPfjEndereco), narrowed by Beltaro id, by party id or by
 * the address's own id, each returning the interface.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IPfjEnderecoQuery : IQuery<TbcPfjEndereco>
    {
        IPfjEnderecoQuery ByIdBeltaro(int idBeltaro);
        IPfjEnderecoQuery ByIdPfj(int idPfj);
        IPfjEnderecoQuery ByIdPfjEndereco(int idPfjEndereco);
    }
}
