/*
 * Query over LjDocumentoEcf with a chainable filter by codigoFilial, idEquipamento and a nullable
 * coo; NextIdByBranch returns an int, which ends the chain.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IDocumentoEcfQuery : IQuery<LjDocumentoEcf>
    {
        IDocumentoEcfQuery ByCodigoFilialIdEquipamentoCoo(string codigoFilial, string idEquipamento, int? coo);
        int NextIdByBranch(string branch);
    }
}
