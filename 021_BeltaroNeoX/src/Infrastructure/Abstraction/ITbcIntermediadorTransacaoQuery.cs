using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ITbcIntermediadorTransacaoQuery : IQuery<TbcIntermediadorTransacao>
    {
        ITbcIntermediadorTransacaoQuery ById(int id);
        ITbcIntermediadorTransacaoQuery ByCnpj(string cnpj);
        ITbcIntermediadorTransacaoQuery ByIdIntermediadorOperacional(int? idIntermediadorOperacional);
        ITbcIntermediadorTransacaoQuery ByCnpjIntermediador(string cnpjIntermediador);
        TbcIntermediadorTransacao GetIntermediadorTransacaoPorId(int? idIntermediadorOperacional);
        TbcIntermediadorTransacao GetIntermediadorTransacaoOperacionalPorIdAdm(int? idIntermediadorAdministrativo);
    }
}
