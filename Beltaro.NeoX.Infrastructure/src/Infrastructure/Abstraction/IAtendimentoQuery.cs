/*
 * Builds queries over LjvAtendimento. The By methods and WithAllJoins return the interface so
 * filters chain, while three Get methods fetch tax, intermediary and salesperson data
 * asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IAtendimentoQuery : IQuery<LjvAtendimento>
    {
        IAtendimentoQuery WithAllJoins();
        IAtendimentoQuery ByAtendimento(long? idAtendimento);
        IAtendimentoQuery ByAtendimentoDocFiscal(long? idAtendimentoDocFiscal);
        /// <summary>
        /// Both bounds are nullable, like the ids taken by the other By methods.
        /// </summary>
        IAtendimentoQuery ByPeriodoAtendimento(DateTime? dataHoraInicio, DateTime? dataHoraFim);
        IAtendimentoQuery ByNumeroAtendimento(string numeroAtendimento);
        Task<List<LjvAtendimentoItemNotaFiscalImposto>> GetNotaFiscalImpostos(long idAtendimento);
        Task<TbcIntermediadorTransacao> GetIntermediadorTransacao(string cnpjIntermediador);
        Task<List<LjvAtendimentoVendedor>> GetVendedor(long idAtendimento);
    }
}
