using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaEstoqueMovimentoQuery : IQuery<LojaNotaFiscal>
    {
        ILojaEstoqueMovimentoQuery ByPkLojaNotaFiscal(string codigoFilial, string nfNumero, string serieNf);
    }
}
