using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    /// <summary>
    /// Registered by the API; no caller uses a member of it.
    /// </summary>
    public class LojaVendaRepository : ILojaVendaRepository
    {
    }
}
