/*
 * Queries LcfRegraCfop: two filters, by CFOP id and by inactive flag, chain, while two Get methods
 * return a single rule synchronously.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILcfRegraCfopQuery : IQuery<LcfRegraCfop>
    {
        ILcfRegraCfopQuery ByIdCfopUfInternoOuIterestadual(short idCfop);
        ILcfRegraCfopQuery ByInativo(bool inativo);
        LcfRegraCfop GetRegraCFOPByCFOP(short idCfop);
        LcfRegraCfop GetRegraCFOPDoacaoByCFOP(short idCfop);
    }
}
