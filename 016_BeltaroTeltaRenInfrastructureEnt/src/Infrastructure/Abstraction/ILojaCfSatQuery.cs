using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaCfSatQuery : IQuery<LojaCfSat>
    {
        IQueryable<LojaCfSat> AsQueryable();
        ILojaCfSatQuery ByCupomCfSat(string codigoFilial, decimal cfNumero, string terminal, decimal idEquipamento);
    }
}
