using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaCfSatQuery(TeltaRenContext context) : Query<LojaCfSat>(context), ILojaCfSatQuery
    {
        /// <summary>
        /// A receipt is the one of the branch with this receipt number, terminal and equipment id.
        /// </summary>
        public ILojaCfSatQuery ByCupomCfSat(string codigoFilial, decimal cfNumero, string terminal, decimal idEquipamento)
        {
            Queryable = Queryable.Where(x => x.CodigoFilial == codigoFilial
                                          && x.CfNumero == cfNumero
                                          && x.Terminal == terminal
                                          && x.IdEquipamento == idEquipamento);
            return this;
        }
    }
}
