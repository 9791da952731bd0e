using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ILoteIntegracaoRepository
    {
        string QueryVersaoLote { get; }
        Task InsertLoteAsync(LoteIntegracao lote);
    }
}
