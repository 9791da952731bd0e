using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ILancamentoCaixaRepository
    {
        Task<GetNextPaymentSequence?> GetNextPaymentSequence(string storeCode, string terminal, DateTime datePayment);
    }
}
