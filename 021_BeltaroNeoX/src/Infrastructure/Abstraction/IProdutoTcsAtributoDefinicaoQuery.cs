using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IProdutoTcsAtributoDefinicaoQuery : IQuery<TcsAtributoDefinicao>
    {
        IQueryable<TcsAtributoDefinicao> GetAllTcsAtributoDefinicao();
        Task<TcsAtributoDefinicao> CreateAtributoDefinicao(TcsAtributoDefinicao addTcsAtributoDefinicao);
        Task UpdateAtributoDefinicao(TcsAtributoDefinicao updateTcsAtributoDefinicao);
    }
}
