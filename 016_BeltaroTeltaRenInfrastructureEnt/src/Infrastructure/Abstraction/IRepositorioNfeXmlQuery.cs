using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IRepositorioNfeXmlQuery : IQuery<RepositorioNfeXml>
    {
        IQueryable<RepositorioNfeXml> AsQueryable();
        IRepositorioNfeXmlQuery ByChaveNfe(string chaveNfe);
        IRepositorioNfeXmlQuery ByCodigoFiscalOperacao(int natureOperacaoCodigo);
    }
}
