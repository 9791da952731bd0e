/*
 * Query over LojaCfSat whose one filter, as LojaCfSatQuery implements it, requires equality on all
 * four of codigoFilial, cfNumero, terminal and idEquipamento.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaCfSatQuery : IQuery<LojaCfSat>
    {
        ILojaCfSatQuery ByCupomCfSat(string codigoFilial, decimal cfNumero, string terminal, decimal idEquipamento);
    }
}
