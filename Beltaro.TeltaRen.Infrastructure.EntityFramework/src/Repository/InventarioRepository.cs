using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class InventarioRepository : IInventarioRepository
    {
        private readonly TeltaRenEstoqueContext context;

        public InventarioRepository(TeltaRenEstoqueContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Runs the AJUSTE_INVENTARIO procedure for a saved count. It adds the counted quantities
        /// to the stock balance and marks the count as adjusted. It runs in the context's open
        /// transaction, so the count saved before it is visible to it.
        /// </summary>
        public async Task AjusteInventario(string nomeContagem)
        {
            await context.Database.ExecuteSqlRawAsync("EXEC AJUSTE_INVENTARIO @p0", nomeContagem);
        }
    }
}
