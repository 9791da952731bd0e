/*
 * Gets the next payment sequence for a store, terminal and payment date by calling a database
 * scalar function through raw SQL, and yields the first mapped row or null.
 */
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class LancamentoCaixaRepository : ILancamentoCaixaRepository
    {
        private readonly TeltaRenSequenceContext context;
        private readonly object sequenceLock = new();

        public LancamentoCaixaRepository(TeltaRenSequenceContext context)
        {
            this.context = context;
        }

        public Task<GetNextPaymentSequence?> GetNextPaymentSequence(string storeCode, string terminal, DateTime datePayment)
        {
            lock (sequenceLock)
            {
                // The values travel as bound SqlParameters that match the @-names in the SQL text,
                // rather than being spliced into the statement.
                SqlParameter[] parameters = [
                    new ("StoreCode", storeCode),
                    new ("Terminal", terminal),
                    new ("DatePayment", datePayment)];

                // The single column is aliased NexPayment, so the mapping behind
                // GetNextPaymentSequence must read that name; FirstOrDefaultAsync yields null if
                // no row returns.
                return context.GetNextPaymentSequence.FromSqlRaw("select  dbo.fn_GetNextPaymentSequence (@StoreCode, @Terminal, @DatePayment) as NexPayment", parameters).FirstOrDefaultAsync();
            }
        }
    }
}
