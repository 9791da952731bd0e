/*
 * Runs the note-attendance procedure; idPedido is optional and defaults to null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Repositories
{
    public interface IAtendimentoRepository
    {
        void ExecProcGeraAtendimentoNota(int idBeltaroAdm, int idFilialPfjAdm, long NfNumero, string NfSerie, DateTime Emissao, long? idPedido = null);
    }
}
