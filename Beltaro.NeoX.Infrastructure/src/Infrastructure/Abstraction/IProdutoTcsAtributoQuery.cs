/*
 * Async contract over TcsAtributo rows. One method filters a given list, and one looks up an
 * attribute by code, definition id, Beltaro id and an optional superior attribute id. The other
 * two create attributes, singly or from a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IProdutoTcsAtributoQuery : IQuery<TcsAtributo>
    {
        Task<List<TcsAtributo>> FilterTcsAtributos(List<TcsAtributo> tcsAtributos);
        Task<TcsAtributo> FilterTcsAtributoByIdDefinicao(string codAtributo, int idAtributoDefinicao, int idBeltaro, int? idAtributoSuperior);
        Task<TcsAtributo> CreateAtributo(TcsAtributo addTcsAtributo);
        Task<List<TcsAtributo>> CreateAtributoByList(List<TcsAtributo> tcsAtributos);
    }
}
