/*
 * Records an NF-e number inutilização for a filial and serie. Handle resolves the filial and, when
 * the range holds a single number, stamps that number's entrada and saída notes and their XML rows
 * with the inutilização protocol, date, status and reason. It then inserts one LnfInutilizacao
 * header per NfInicial, filial and serie if none exists, adds one LnfInutilizacaoNf child per
 * number in the range, and returns the header read back from the database. All writes go through
 * the shared NeoXContext, and several steps save on their own before the final save.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalInutilizadaCommandHandler : ICommandHandler<AddNotaFiscalInutilizadaCommand, LnfInutilizacao>
    {
        private readonly NeoXContext _NeoXContext;
        private readonly ILnfNotaFiscalInutilizadaQuery _LnfNotaFiscalInutilizadaQuery;
        private readonly ILnfNotaFiscalEntradaQuery _LnfNotaFiscalEntradaQuery;
        private readonly ILnfNotaFiscalSaidaQuery _LnfNotaFiscalSaidaQuery;
        private readonly ILnfNotaFiscalXmlQuery _LnfNotaFiscalXmlQuery;
        private readonly ITbcFilialQuery _TbcFilialQuery;
        private readonly IBusinessHelper _BusinessHelper;

        public AddNotaFiscalInutilizadaCommandHandler(NeoXContext db,
            ILnfNotaFiscalInutilizadaQuery LnfNotaFiscalInutilizadaQuery,
            ILnfNotaFiscalEntradaQuery LnfNotaFiscalEntradaQuery,
            ILnfNotaFiscalSaidaQuery LnfNotaFiscalSaidaQuery,
            ILnfNotaFiscalXmlQuery LnfNotaFiscalXmlQuery,
            ITbcFilialQuery TbcFilialQuery,
            IBusinessHelper businessHelper
            )
        {
            _NeoXContext = db;
            _LnfNotaFiscalInutilizadaQuery = LnfNotaFiscalInutilizadaQuery;
            _LnfNotaFiscalEntradaQuery = LnfNotaFiscalEntradaQuery;
            _LnfNotaFiscalSaidaQuery = LnfNotaFiscalSaidaQuery;
            _LnfNotaFiscalXmlQuery = LnfNotaFiscalXmlQuery;
            _TbcFilialQuery = TbcFilialQuery;
            _BusinessHelper = businessHelper;
        }

        /// <summary>
        /// Método Responsavel por persistir a NotaFiscalInutilizada da classe LnfInutilizacao na base de dados
        /// </summary>
        public async Task<LnfInutilizacao> Handle(AddNotaFiscalInutilizadaCommand request, CancellationToken cancellationToken = default)
        {
            LnfInutilizacao result = new LnfInutilizacao();

            // The filial is looked up by CodFilial and IdBeltaro. If none is found, an
            // AppException is thrown before anything is changed. Its IdFilialPfj scopes every
            // later query and insert.
            var entidadeFilial = await _TbcFilialQuery.ByCodFilial(request.CodFilial, request.IdBeltaro)
                                    .AsQueryable()
                                    .FirstOrDefaultAsync(cancellationToken)
                                    ?? throw new AppException("Dados da Filial \"" + request.CodFilial + "\" não encontrados.");

            // Pega a NF pela NF Inicial que é a mesma que a final
            if (request.NfInicial == request.NfFinal)
            {
                // The number is widened to long and the serie is passed as text to match the
                // query's parameters. The match is on number, serie and the filial's IdFilialPfj.
                var resultNFEntrada = await _LnfNotaFiscalEntradaQuery.ByNfNumeroNfSerieIdFilialNotaFiscal(Convert.ToInt64(request.NfInicial), request.IdDocSerie.ToString(), entidadeFilial.IdFilialPfj)
                                    .AsQueryable().FirstOrDefaultAsync(cancellationToken);
                if (resultNFEntrada != null)
                {
                    resultNFEntrada.ProtocoloCancelamento = request.ProtocoloInutilizacao;
                    resultNFEntrada.DataHoraCancelamento = request.DataHoraInutilizacao;
                    resultNFEntrada.LxStatusNfe = (short)request.LxStatusInutilizacao;
                    resultNFEntrada.MotivoCancelamento = request.Justificativa;
                    // Add followed by setting the entry to Modified leaves the note tracked as
                    // Modified. The next save then writes an UPDATE of the existing row instead of
                    // an INSERT.
                    _NeoXContext.Add(resultNFEntrada);
                    _NeoXContext.Entry(resultNFEntrada).State = EntityState.Modified;

                    // "E" selects the XML row belonging to an entrada note. CheckNFNotaFiscalXml
                    // saves the context itself, so the note change above is written at that point
                    // too.
                    await CheckNFNotaFiscalXml(request, resultNFEntrada.IdNotaFiscalEntrada, "E", cancellationToken);
                }

                // The saída lookup runs regardless of the entrada result. A number that matches
                // both kinds of note gets both updated, with "S" used for its XML row.
                var resultNFSaida = await _LnfNotaFiscalSaidaQuery.ByNfNumeroNfSerieIdFilialNotaFiscal(Convert.ToInt64(request.NfInicial), request.IdDocSerie.ToString(), entidadeFilial.IdFilialPfj)
                    .AsQueryable().FirstOrDefaultAsync(cancellationToken);
                if (resultNFSaida != null)
                {
                    resultNFSaida.ProtocoloCancelamento = request.ProtocoloInutilizacao;
                    resultNFSaida.DataHoraCancelamento = request.DataHoraInutilizacao;
                    resultNFSaida.LxStatusNfe = (short)request.LxStatusInutilizacao;
                    resultNFSaida.MotivoCancelamento = request.Justificativa;
                    _NeoXContext.Add(resultNFSaida);
                    _NeoXContext.Entry(resultNFSaida).State = EntityState.Modified;

                    await CheckNFNotaFiscalXml(request, resultNFSaida.IdNotaFiscalSaida, "S", cancellationToken);
                }
            }

            // The header must be inserted, and saved, first. The query passed on the next line has
            // to find it; otherwise no child rows are written.
            await InsereNfInutilizadas(request, entidadeFilial.IdFilialPfj, cancellationToken);
            // The private overload receives the query narrowed by filial and serie, not the public
            // overload's NfInicial-only lookup.
            await InsereNfInutilizadasNF(request.NfInicial, request.NfFinal, ByInutilizacao(request.NfInicial, entidadeFilial.IdFilialPfj, Convert.ToInt32(request.IdDocSerie)), cancellationToken);

            // This writes whatever is still pending, such as the note updates when no XML row
            // triggered an earlier save.
            await _NeoXContext.SaveChangesAsync(cancellationToken);

            // The header is read back through a fresh query, so the caller gets the stored row,
            // including its generated IdInutilizacao.
            return await ByInutilizacao(request.NfInicial, entidadeFilial.IdFilialPfj, Convert.ToInt32(request.IdDocSerie))
                .FirstOrDefaultAsync(cancellationToken);
        }

        /// <summary>
        /// Finds the XML record for a note by its id and type flag. If found, it copies the
        /// inutilização protocol, date and status onto it and saves immediately. If no record
        /// matches, nothing changes.
        /// </summary>
        public async Task CheckNFNotaFiscalXml(AddNotaFiscalInutilizadaCommand requestNotaFiscal, long idNotaFiscal, string tipoNotaFiscal, CancellationToken cancellationToken)
        {
            var resultNFEntrada = await _LnfNotaFiscalXmlQuery.ByIdNotaFiscalEntradaSaida(idNotaFiscal, tipoNotaFiscal)
                                        .AsQueryable().FirstOrDefaultAsync(cancellationToken);
            if (resultNFEntrada != null)
            {
                resultNFEntrada.ProtocoloCancelamento = requestNotaFiscal.ProtocoloInutilizacao;
                resultNFEntrada.DataHoraCancelamento = requestNotaFiscal.DataHoraInutilizacao;
                resultNFEntrada.LxStatusNfe = (short)requestNotaFiscal.LxStatusInutilizacao;
                _NeoXContext.Add(resultNFEntrada);
                _NeoXContext.Entry(resultNFEntrada).State = EntityState.Modified;
                await _NeoXContext.SaveChangesAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Método que insere as NF´s do range especificado na tabela de NFs inutilizadas
        /// </summary>
        public async Task InsereNfInutilizadasNF(int NfInicial, int NfFinal, CancellationToken cancellationToken)
        {
            // This overload finds the header only by NfInicial, without filtering on filial or
            // serie. It can therefore pick a header belonging to another filial.
            await InsereNfInutilizadasNF(NfInicial, NfFinal, _LnfNotaFiscalInutilizadaQuery.ByIdNfInicial(NfInicial).AsQueryable(), cancellationToken);
        }

        private async Task InsereNfInutilizadasNF(int NfInicial, int NfFinal, IQueryable<LnfInutilizacao> consulta, CancellationToken cancellationToken)
        {
            // Without a matching header, the method writes nothing and returns quietly.
            var resultNFInutilizadas = await consulta.FirstOrDefaultAsync(cancellationToken);
            if (resultNFInutilizadas != null)
            {
                List<int> nfInutilizadas = new List<int>();
                // The count is NfFinal - NfInicial + 1. For example, 100 to 103 gives a count of 4
                // and numbers 100, 101, 102 and 103. If NfFinal equals NfInicial - 1 the count is
                // 0 and no rows are added. A smaller NfFinal makes Enumerable.Range throw
                // ArgumentOutOfRangeException.
                nfInutilizadas.AddRange(Enumerable.Range(NfInicial, NfFinal - NfInicial + 1));
                foreach (var nf in nfInutilizadas)
                {
                    var entidadeInutilizacao = new LnfInutilizacaoNf
                    {
                        IdInutilizacao = resultNFInutilizadas.IdInutilizacao,
                        IdBeltaro = _BusinessHelper.GetIdBeltaro("connBeltaroOperacional"),
                        LxStatusIntegracaoFiscal = 0,
                        NfNumero = nf,
                    };

                    _NeoXContext.LnfInutilizacaoNfs.AddRange(entidadeInutilizacao);
                    // Each child row is saved on its own. A failure partway through leaves the
                    // earlier numbers already stored.
                    await _NeoXContext.SaveChangesAsync(cancellationToken);
                }
            }
        }

        /// <summary>
        /// Método que insere o range de NFs inutilizadas
        /// </summary>
        public async Task InsereNfInutilizadas(AddNotaFiscalInutilizadaCommand requestNF, int idFilialPfj, CancellationToken cancellationToken)
        {
            // A header counts as existing when it has the same NfInicial, filial and serie.
            // Repeating the request leaves the existing header as it is instead of inserting a
            // second one.
            var resultNFInutilizadas = await ByInutilizacao(requestNF.NfInicial, idFilialPfj, Convert.ToInt32(requestNF.IdDocSerie))
                                        .FirstOrDefaultAsync(cancellationToken);

            if (resultNFInutilizadas == null)
            {
                var entidadeInutilizacao = new LnfInutilizacao
                {
                    NfInicial                  = requestNF.NfInicial,
                    NfFinal                    = requestNF.NfFinal,
                    ProtocoloInutilizacao      = requestNF.ProtocoloInutilizacao,
                    LxStatusInutilizacao       = requestNF.LxStatusInutilizacao,
                    IdDocSerie                 = Convert.ToInt32(requestNF.IdDocSerie),
                    DataHoraInutilizacao       = requestNF.DataHoraInutilizacao,
                    Justificativa              = requestNF.Justificativa,
                    IdFilialPfj                = idFilialPfj,
                    IdBeltaro                     = _BusinessHelper.GetIdBeltaro("connBeltaroOperacional"),
                    Erro                       = requestNF.MensagemNfeErro,
                };
                _NeoXContext.Add(entidadeInutilizacao);

                await _NeoXContext.SaveChangesAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Returns an unexecuted query. Each FirstOrDefaultAsync on it reads the current database
        /// state, which is why it can find a header saved moments earlier.
        /// </summary>
        private IQueryable<LnfInutilizacao> ByInutilizacao(int nfInicial, int idFilialPfj, int idDocSerie)
        {
            return _LnfNotaFiscalInutilizadaQuery.ByIdNfInicial(nfInicial).AsQueryable()
                .Where(x => x.IdFilialPfj == idFilialPfj && x.IdDocSerie == idDocSerie);
        }
    }
}
