/*
 * Filters LjvLoja by CNPJ, branch PFJ id, store id or inactive flag, each call returning the
 * interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvLojaQuery : IQuery<LjvLoja>
    {
        ILjvLojaQuery ByCnpj(string cnpj);
        ILjvLojaQuery ByIdFilialPfj(int idFilialPfj);
        ILjvLojaQuery ByIdLoja(int idLoja);
        ILjvLojaQuery ByInativo(bool inativo);
    }
}
