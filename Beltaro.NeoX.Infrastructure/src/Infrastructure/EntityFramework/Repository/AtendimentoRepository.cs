using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Repository
{
    /// <summary>
    /// Runs fiscal-note service stored procedures on the NeoX context.
    /// </summary>
    public class AtendimentoRepository : IAtendimentoRepository
    {
        private readonly NeoXContext _context;

        public AtendimentoRepository(NeoXContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Executa a proc FIN_GERA_ATENDIMENTO_NOTA com os parâmetros da nota fiscal ou pedido.
        /// </summary>
        /// <param name="idBeltaroAdm">IdBeltaroAdm da empresa.</param>
        /// <param name="idFilialPfjAdm">IdFilial da filial.</param>
        /// <param name="NfNumero">Número da nota fiscal.</param>
        /// <param name="NfSerie">Serie da nota fiscal.</param>
        /// <param name="Emissao">Data de emissão da NF.</param>
        /// <param name="idPedido">Id do pedido - (Opcional)</param>
        public void ExecProcGeraAtendimentoNota(int idBeltaroAdm, int idFilialPfjAdm, long NfNumero, string NfSerie, DateTime Emissao, long? idPedido = null)
        {

            // Parameter names match the placeholders in the EXEC text below; renaming either side
            // breaks the call.
            SqlParameter[] parameters = {
                                new SqlParameter("ID_BELTARO_ADM", idBeltaroAdm),
                                new SqlParameter("ID_FILIAL_PFJ_ADM", idFilialPfjAdm),
                                new SqlParameter("NF_NUMERO", NfNumero),
                                new SqlParameter("NF_SERIE", NfSerie),
                                new SqlParameter("EMISSAO", Emissao),
                                new SqlParameter("ID_PEDIDO", idPedido == null ? DBNull.Value : (object)idPedido)
                };

            // Runs synchronously; any open transaction on the context includes this call.
            _context.Database.ExecuteSqlRaw("EXEC LX_FIN.FIN_GERA_ATENDIMENTO_NOTA @ID_BELTARO_ADM, @ID_FILIAL_PFJ_ADM, @NF_NUMERO, @NF_SERIE, @EMISSAO, @ID_PEDIDO",parameters:parameters);
        }
    }
}
