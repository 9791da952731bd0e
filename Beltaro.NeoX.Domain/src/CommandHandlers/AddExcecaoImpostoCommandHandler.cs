/*
 * Creates a tax exception rule from the command, or, when the command carries a positive
 * IdImpostoRegra, only sets the Inativo flag of an existing rule. For a new rule it first checks
 * that each CEST code comes with its classification code. It then starts eighteen lookups at once,
 * each turning an external code into an internal id on its own scoped context. After all of them
 * finish, it resolves the CEST ids on the injected context and rejects any supplied code that
 * found no row. Finally it copies the ids and fixed defaults onto the mapped entity and its child
 * records and inserts everything with one SaveChangesAsync.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.Integracao.Security.Exceptions;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Beltaro.NeoX.Domain.Abstraction.Models.ExcecaoImposto;
using System.Linq.Expressions;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// Command handler whose result is the IdImpostoRegra of the rule it created or toggled.
    /// </summary>
    public class AddExcecaoImpostoCommandHandler :
        ICommandHandler<AddExcecaoImpostoCommand, long>
    {
        /// <summary>
        /// Builds the LcfImpostoRegra, its LcfImpostoRegraLocal child and its authorization child
        /// from the command and its nested commands.
        /// </summary>
        private IMapper _mapper;

        /// <summary>
        /// Lets each code lookup open its own scope and NeoXContext. A single DbContext does not
        /// allow overlapping async operations, so the eighteen concurrent lookups cannot share
        /// _context.
        /// </summary>
        private readonly IServiceScopeFactory _scopeFactory;

        /// <summary>
        /// Used one call at a time: for the toggle path, the CEST lookups after all parallel tasks
        /// finish, and the final insert.
        /// </summary>
        private readonly NeoXContext _context;

        public AddExcecaoImpostoCommandHandler(IMapper mapper,
            IServiceScopeFactory scopeFactory,
            NeoXContext context)
        {
            _mapper = mapper;
            _scopeFactory = scopeFactory;
            _context = context;
        }

        /// <summary>
        /// The command's IdImpostoRegra decides the path. A positive value means toggle, and
        /// anything else, including zero, means create.
        /// </summary>
        public async Task<long> Handle(AddExcecaoImpostoCommand request, CancellationToken cancellationToken = default)
        {
            // On the toggle path no other field of the command is validated or looked up.
            if (request.IdImpostoRegra > 0)
            {
                return await InativaOuAtivaExcecaoImposto(request);
            }

            // Runs before any query, so a CEST code without its classification code fails without
            // starting the lookups.
            ValidarRequest(request);

            // Mapeamento inicial
            var excecao = _mapper.Map<LcfImpostoRegra>(request);

            // Disparo e Inicialização das Tarefas
            var tarefas = ObterTarefasBuscaIds(request);

            // The array exists only to feed Task.WhenAll, and the order of its entries does not
            // matter. A new lookup has to be added here, in TarefasBuscaIds, in
            // ObterTarefasBuscaIds, in DadosBuscaExcecaoImposto and in ValidarCamposBusca.
            var todasTarefas = new Task[18]
            {
                tarefas.CfopExteriorTask,
                tarefas.CfopInterestadualTask,
                tarefas.CfopObrigatorioTask,
                tarefas.ClassifFinalTask,
                tarefas.ClassifInicialTask,
                tarefas.OrigemMercadoriaTask,
                tarefas.BeneficioFiscalTask,
                tarefas.EnquadramentoLegalTask,
                tarefas.MotivoDesoneracaoTask,
                tarefas.NaturezaReceitaTask,
                tarefas.FilialPfjTask,
                tarefas.TbcPfjTask,
                tarefas.UfDestinoTask,
                tarefas.UfOrigemTask,
                tarefas.MunicipioDestinoTask,
                tarefas.MunicipioOrigemTask,
                tarefas.ClassTribTask,
                tarefas.CreditoPresumidoTask
            };

            // The tasks are already running, because ObterTarefasBuscaIds started them. If any
            // lookup throws, for example a FormatException or NotSupportedException from
            // BuscarIdPorCodigo, the exception surfaces here and nothing is saved.
            await Task.WhenAll(todasTarefas);

            // Every task has completed at this point, so each await below only reads its result.
            var dados = new DadosBuscaExcecaoImposto
            {
                IdCfopExterior = await tarefas.CfopExteriorTask,
                IdCfopInterestadual = await tarefas.CfopInterestadualTask,
                IdCfopObrigatorio = await tarefas.CfopObrigatorioTask,
                IdClassifFinal = await tarefas.ClassifFinalTask,
                IdClassifInicial = await tarefas.ClassifInicialTask,
                IdOrigemMercadoria = await tarefas.OrigemMercadoriaTask,
                IdBeneficioFiscal = await tarefas.BeneficioFiscalTask,
                IdEnquadramentoLegal = await tarefas.EnquadramentoLegalTask,
                IdMotivoDesoneracao = await tarefas.MotivoDesoneracaoTask,
                IdNaturezaReceita = await tarefas.NaturezaReceitaTask,
                IdFilialPfj = await tarefas.FilialPfjTask,
                IdTbcPfj = await tarefas.TbcPfjTask,
                UfOrigem = await tarefas.UfOrigemTask,
                UfDestino = await tarefas.UfDestinoTask,
                MunicipioOrigem = await tarefas.MunicipioOrigemTask,
                MunicipioDestino = await tarefas.MunicipioDestinoTask,
                IdClassTrip = await tarefas.ClassTribTask,
                IdCreditoPresumido = await tarefas.CreditoPresumidoTask
            };

            // Se tem codigo cest é necessario buscar o codigo corretos
            if (!string.IsNullOrWhiteSpace(request.CodCestInicial))
                dados.IdCestInicial = await GetIdCestByClassifFiscalAsync(request.CodClassifFiscalInicial, request.CodCestInicial, request.CodExTipi);

            // Se tem codigo cest é necessario buscar o codigo corretos
            if (!string.IsNullOrWhiteSpace(request.CodCestFinal))
                dados.IdCestFinal = await GetIdCestByClassifFiscalAsync(request.CodClassifFiscalFinal, request.CodCestFinal, request.CodExTipi);

            // Runs after the CEST lookups because the CEST ids are checked as well. The first code
            // that was supplied but not found throws AppException, so no half-resolved rule
            // reaches the entity.
            ValidarCamposBusca(request, dados);

            // A null id here means the matching code was not supplied, since supplied codes that
            // were not found have already thrown.
            excecao.IdCfopExterior = dados?.IdCfopExterior;
            excecao.IdCfopInterestadual = dados?.IdCfopInterestadual;
            excecao.IdCfopObrigatorio = dados?.IdCfopObrigatorio;
            excecao.IdClassifFiscalFinal = dados?.IdClassifFinal;
            excecao.IdClassifFiscalInicial = dados?.IdClassifInicial;
            excecao.IdCodOrigemMercadoria = dados?.IdOrigemMercadoria;
            excecao.IdCodigoBeneficioFiscal = dados?.IdBeneficioFiscal;
            excecao.IdEnquadramentoLegal = dados?.IdEnquadramentoLegal;
            excecao.IdMotivoDesoneracao = dados?.IdMotivoDesoneracao;
            excecao.IdNaturezaReceita = dados?.IdNaturezaReceita;
            excecao.IdUfDestino = dados?.UfDestino;
            excecao.IdUfOrigem = dados?.UfOrigem;
            // A new GUID is generated for every created rule and is copied to the local child
            // below, which links the two rows.
            excecao.UidImpostoRegra = Guid.NewGuid();
            excecao.IdClassTrib = dados?.IdClassTrip;
            excecao.IdCreditoPresumido = dados?.IdCreditoPresumido;
            excecao.IdBeltaroLocal = request.IdBeltaro;
            excecao.IndicaCompartilhar = false;
            excecao.IndicaListaNcm = false;
            // The value stored is the request's ValorAliquota, which is assigned further down and
            // replaces this zero.
            excecao.ValorAliquota = 0;
            excecao.IdSistemaIntegracao = null;
            // The key is built here from the current UTC time in milliseconds since the Unix epoch
            // rather than by the database. An instant 1.5 seconds after the epoch would give 1500.
            // This is the value Handle returns.
            excecao.IdImpostoRegra = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            // The raw CEST codes are stored next to the ids resolved for them.
            excecao.CodCestInicial = request.CodCestInicial; 
            excecao.CodCestFinal = request.CodCestFinal;
            excecao.IdCestInicial = dados?.IdCestInicial;
            excecao.IdCestFinal = dados?.IdCestFinal;


            // After mapping, the filial and PFJ ids are replaced with the ids resolved from
            // CodFilial and CodTerceiro, and the child takes the parent's UidImpostoRegra.
            excecao.LcfImpostoRegraLocal = _mapper.Map<LcfImpostoRegraLocal>(request.AddLcfImpostoRegraLocalCommand);
            excecao.LcfImpostoRegraLocal.IdFilialPfj = dados?.IdFilialPfj;
            excecao.LcfImpostoRegraLocal.IdPfj = dados?.IdTbcPfj;
            excecao.LcfImpostoRegraLocal.UidImpostoRegra = excecao.UidImpostoRegra;
            excecao.IdIndicadorFiscalFilial = request.IdIndicadorFiscalFilial;
            excecao.IdRegimeTributarioFilial = request.IdRegimeTributarioFilial;
            excecao.PorcMargemAgregada = request.PorcMargemAgregada;
            excecao.ValorAliquota = request.ValorAliquota;
            // Each new rule gets exactly one authorization record, mapped from the nested command.
            excecao.LcfImpostoRegraAutorizas = new List<LcfImpostoRegraAutoriza>
            {
                _mapper.Map<LcfImpostoRegraAutoriza>(request.AdLcfImpostoRegraAutorizaCommand)
            };

            // The child records hang off the parent's navigation properties, so adding the parent
            // is enough to have all of them inserted by the save below.
            _context.LcfImpostoRegra.Add(excecao);

            await _context.SaveChangesAsync(cancellationToken);

            return excecao.IdImpostoRegra;
        }

        /// <summary>
        /// Loads the rule by its key and writes the request's Inativo value onto it. The same call
        /// therefore deactivates or reactivates the rule. An unknown id throws AppException naming
        /// the id.
        /// </summary>
        private async Task<long> InativaOuAtivaExcecaoImposto(AddExcecaoImpostoCommand request)
        {
            var impostoRegra = await _context.LcfImpostoRegra.FirstOrDefaultAsync(x => x.IdImpostoRegra == request.IdImpostoRegra) ?? throw new AppException($"Id Imposto {request.IdImpostoRegra} Não encontrado!");

            _context.Attach(impostoRegra);

            impostoRegra.Inativo = request.Inativo;

            await _context.SaveChangesAsync();

            return impostoRegra.IdImpostoRegra;
        }

        /// <summary>
        /// Returns the id selected by idSelector from the first row whose code property equals
        /// codigo, after codigo is converted to that property's type. It returns default, which is
        /// null for the nullable id types used here, when codigo is null or no row matches.
        /// </summary>
        private async Task<TId?> BuscarIdPorCodigo<TEntidade, TId>(
            object? codigo,
            Expression<Func<TEntidade, object>> codSelector,
            Expression<Func<TEntidade, TId>> idSelector,
            Expression<Func<TEntidade, bool>>? filtroAdicional = null)
            where TEntidade : class
        {
            // A null code skips the query entirely. ValidarResultadoBusca treats the same null as
            // "not supplied", so it raises no error.
            if (codigo == null)
                return default;

            // The scope and its context are disposed when this method returns, which is after the
            // query has completed.
            await using var scope = _scopeFactory.CreateAsyncScope();

            var contexto = scope.ServiceProvider.GetRequiredService<NeoXContext>();

            // The lookup only reads data, so the rows are not tracked.
            var queryTransacao = contexto.Set<TEntidade>().AsNoTracking();

            // The new predicate reuses the selector's own parameter, so the property access in its
            // body stays bound to the lambda built below.
            var param = codSelector.Parameters[0];
            Expression propExpr = codSelector.Body;

            // Remove Convert, caso exista (ex: Convert(x.CodClassifFiscal))
            if (propExpr is UnaryExpression u && u.NodeType == ExpressionType.Convert)
            {
                // A selector typed to return object wraps a value-type property in a Convert node.
                // Removing it exposes the real property type, such as short for CodCfop. For the
                // credit selector, what remains is the ?? expression, so the comparison is made
                // against the coalesced value.
                propExpr = u.Operand;
            }

            // Converte o comparador com base na tipagem da propriedade
            Expression comparison;

            // Expression.Equal requires both sides to have the same type, so codigo is converted
            // to the property's type, and nullable properties receive a constant typed as that
            // nullable.
            if (propExpr.Type == typeof(string))
            {
                // String codes are trimmed, so " SP " is compared as "SP".
                string valorStr = codigo.ToString()?.Trim() ?? "";
                comparison = Expression.Equal(propExpr, Expression.Constant(valorStr));
            }
            else if (propExpr.Type == typeof(int) || propExpr.Type == typeof(int?))
            {
                // Convert.ToInt32 accepts strings as well as numbers, so "5102" becomes 5102. A
                // blank string or non-numeric text throws FormatException here.
                int valorInt = Convert.ToInt32(codigo);
                comparison = Expression.Equal(propExpr, Expression.Constant(valorInt, propExpr.Type));
            }
            else if (propExpr.Type == typeof(short) || propExpr.Type == typeof(short?))
            {
                // Values outside the short range, such as 40000, make Convert.ToInt16 throw
                // OverflowException.
                short valorShort = Convert.ToInt16(codigo);
                comparison = Expression.Equal(propExpr, Expression.Constant(valorShort, propExpr.Type));
            }
            else if (propExpr.Type == typeof(long) || propExpr.Type == typeof(long?))
            {
                long valorLong = Convert.ToInt64(codigo);
                comparison = Expression.Equal(propExpr, Expression.Constant(valorLong, propExpr.Type));
            }
            else
            {
                // Any other property type, byte or decimal for example, is rejected when the
                // lookup runs, which faults the whole WhenAll in Handle.
                throw new NotSupportedException("Tipo não suportado: " + propExpr.Type.Name);
            }

            var lambda = Expression.Lambda<Func<TEntidade, bool>>(comparison, param);

            queryTransacao = queryTransacao.Where(lambda);

            // The optional filter is added as a second Where, so a row must satisfy both the code
            // match and the filter.
            if (filtroAdicional != null)
                queryTransacao = queryTransacao.Where(filtroAdicional);

            // Without OrderBy, if several rows share the code, the database decides which row
            // supplies the id.
            return await queryTransacao
                .Select(idSelector)
                .FirstOrDefaultAsync();
        }

        private static Expression<Func<TEntidade, bool>> MontarFiltroPorCodigo<TEntidade>(
            string valor,
            Expression<Func<TEntidade, string>> codSelector,
            Expression<Func<TEntidade, bool>>? filtroAdicional = null)
        {
            var param = codSelector.Parameters[0];
            var body = codSelector.Body;

            var valorConstante = Expression.Constant(valor, typeof(string));
            BinaryExpression comparacao = Expression.Equal(body, valorConstante);

            if (filtroAdicional != null)
            {
                comparacao = Expression.AndAlso(comparacao, filtroAdicional.Body);
            }

            return Expression.Lambda<Func<TEntidade, bool>>(comparacao, param);
        }

        /// <summary>
        /// Each call runs synchronously up to its first await and then returns a task that is
        /// already running. Building the record therefore starts all eighteen lookups concurrently.
        /// </summary>
        private TarefasBuscaIds ObterTarefasBuscaIds(AddExcecaoImpostoCommand request)
        {
            var CfopExteriorTask = BuscarIdPorCodigo<LcfCodigoFiscalOperacao, short?>(
                request.CodCfopErp,
                x => x.CodCfop,
                x => x.IdCfop);

            var CfopInterestadualTask = BuscarIdPorCodigo<LcfCodigoFiscalOperacao, short?>(
                request.CodCfopErpInterestadual,
                x => x.CodCfop,
                x => x.IdCfop);

            var CfopObrigatorioTask = BuscarIdPorCodigo<LcfCodigoFiscalOperacao, short?>(
                request.CodCfopErpObrigatorio,
                x => x.CodCfop,
                x => x.IdCfop);

            // When the ex-TIPI is blank, only classifications without an ex-TIPI match. Otherwise
            // the ex-TIPI must match exactly. Inactive classifications are excluded in both cases,
            // so an inactive one reports as not found.
            var ClassifFinalTask = BuscarIdPorCodigo<LcfClassificacaoFiscal, short?>(
               request.CodClassifFiscalFinal,
               x => x.CodClassifFiscal,
               x => x.IdClassifFiscal,
               string.IsNullOrWhiteSpace(request.CodExTipi)
                   ? x => (x.CodExTipi == null || x.CodExTipi == "") && !x.Inativo
                   : x => x.CodExTipi == request.CodExTipi && !x.Inativo);

            // Uses the same ex-TIPI and active rules as the final classification above, applied to
            // the initial code.
            var ClassifInicialTask = BuscarIdPorCodigo<LcfClassificacaoFiscal, short?>(
               request.CodClassifFiscalInicial,
               x => x.CodClassifFiscal,
               x => x.IdClassifFiscal,
               string.IsNullOrWhiteSpace(request.CodExTipi)
                   ? x => (x.CodExTipi == null || x.CodExTipi == "") && !x.Inativo
                   : x => x.CodExTipi == request.CodExTipi && !x.Inativo);

            var OrigemMercadoriaTask = BuscarIdPorCodigo<LcfOrigemMercadoria, byte?>(
                request.CodOrigemMercadoria,
                x => x.CodOrigemMercadoria,
                x => x.IdOrigemMercadoria);

            var BeneficioFiscalTask = BuscarIdPorCodigo<LcfCodigoBeneficioFiscal, int?>(
                request.CodigoBeneficioFiscal,
                x => x.CodBeneficioFiscal,
                x => x.IdCodigoBeneficioFiscal);

            var EnquadramentoLegalTask = BuscarIdPorCodigo<LcfEnquadramentoLegal, int?>(
                request.CodEnquadramentoLegal,
                x => x.CodEnquadramentoLegal,
                x => x.IdEnquadramentoLegal);

            var MotivoDesoneracaoTask = BuscarIdPorCodigo<LcfMotivoDesoneracao, int?>(
                request.CodMotivoDesoneracao,
                x => x.CodMotivoDesoneracao,
                x => x.IdMotivoDesoneracao);

            var NaturezaReceitaTask = BuscarIdPorCodigo<LcfNaturezaReceitum, int?>(
                request.NaturezaReceita,
                x => x.CodNaturezaReceita,
                x => x.IdNaturezaReceita);

            // The branch and third-party codes come from the nested local-rule command, not from
            // the top-level request.
            var FilialPfjTask = BuscarIdPorCodigo<TbcFilial, int?>(
                request.AddLcfImpostoRegraLocalCommand.CodFilial,
                x => x.CodigoFilial,
                x => x.IdFilialPfj);

            var TbcPfjTask = BuscarIdPorCodigo<TbcPfj, int?>(
                request.AddLcfImpostoRegraLocalCommand.CodTerceiro,
                x => x.CodigoPfj,
                x => x.IdPfj);

            // States are matched by their trimmed abbreviation. Origin and destination each run
            // their own separate query.
            var UfOrigemTask = BuscarIdPorCodigo<GeoUnidadeFederacao, short?>(
                request.UfOrigem,
                x => x.SiglaUf,
                x => x.IdUf);

            var UfDestinoTask = BuscarIdPorCodigo<GeoUnidadeFederacao, short?>(
               request.UfDestino,
               x => x.SiglaUf,
               x => x.IdUf);

            var MunicipioOrigemTask = BuscarIdPorCodigo<GeoMunicipio, int?>(
                request.CodMunicipioOrigem,
                x => x.CodMunicipioIbge,
                x => x.IdMunicipio);

            var MunicipioDestinoTask = BuscarIdPorCodigo<GeoMunicipio, int?>(
                request.CodMunicipioDestino,
                x => x.CodMunicipioIbge,
                x => x.IdMunicipio);

            var ClassTribTask = BuscarIdPorCodigo<LcfRtClassificacaoTributaria, int?>(
               request.CodigoClassTrib,
               x => x.CodClassTrib,
               x => x.IdClassTrib);

            // A row with a null CodCreditoPresumido is compared as 0.
            var CreditoPresumidoTask = BuscarIdPorCodigo<LcfRtCreditoPresumido, int?>(
               request.CodigoCreditoPresumido,
               x => x.CodCreditoPresumido ?? 0,
               x => x.IdCreditoPresumido);

            return new(
                CfopExteriorTask,
                CfopInterestadualTask,
                CfopObrigatorioTask,
                ClassifFinalTask,
                ClassifInicialTask,
                OrigemMercadoriaTask,
                BeneficioFiscalTask,
                EnquadramentoLegalTask,
                MotivoDesoneracaoTask,
                NaturezaReceitaTask,
                FilialPfjTask,
                TbcPfjTask,
                UfOrigemTask,
                UfDestinoTask,
                MunicipioOrigemTask,
                MunicipioDestinoTask,
                ClassTribTask,
                CreditoPresumidoTask);
        }

        /// <summary>
        /// Checks every code against its resolved id in a fixed order and stops at the first
        /// failure. When a request has several bad codes, only the first one in this order is
        /// reported, together with that field's name.
        /// </summary>
        private static void ValidarCamposBusca(AddExcecaoImpostoCommand request, DadosBuscaExcecaoImposto dados)
        {
            ValidarResultadoBusca(request.CodCfopErp, dados.IdCfopExterior, "CFOP exterior informado não foi encontrado.", nameof(request.CodCfopErp));
            ValidarResultadoBusca(request.CodCfopErpInterestadual, dados.IdCfopInterestadual, "CFOP interestadual informado não foi encontrado.", nameof(request.CodCfopErpInterestadual));
            ValidarResultadoBusca(request.CodCfopErpObrigatorio, dados.IdCfopObrigatorio, "CFOP obrigatório informado não foi encontrado.", nameof(request.CodCfopErpObrigatorio));
            ValidarResultadoBusca(request.CodClassifFiscalFinal, dados.IdClassifFinal, "Classificação fiscal final não encontrada ou Inativo.", nameof(request.CodClassifFiscalFinal));
            ValidarResultadoBusca(request.CodClassifFiscalInicial, dados.IdClassifInicial, "Classificação fiscal inicial não encontrada ou Inativo.", nameof(request.CodClassifFiscalInicial));
            ValidarResultadoBusca(request.CodCestInicial, dados.IdCestInicial, "Código CEST inicial não encontrada ou Inativo.", nameof(request.CodCestInicial));
            ValidarResultadoBusca(request.CodCestFinal, dados.IdCestFinal, "Código CEST final não encontrada ou Inativo.", nameof(request.CodCestFinal));
            ValidarResultadoBusca(request.CodOrigemMercadoria, dados.IdOrigemMercadoria, "Origem da mercadoria não encontrada.", nameof(request.CodOrigemMercadoria));
            ValidarResultadoBusca(request.CodigoBeneficioFiscal, dados.IdBeneficioFiscal, "Código de benefício fiscal não encontrado.", nameof(request.CodigoBeneficioFiscal));
            ValidarResultadoBusca(request.CodEnquadramentoLegal, dados.IdEnquadramentoLegal, "Enquadramento legal não encontrado.", nameof(request.CodEnquadramentoLegal));
            ValidarResultadoBusca(request.CodMotivoDesoneracao, dados.IdMotivoDesoneracao, "Motivo de desoneração não encontrado.", nameof(request.CodMotivoDesoneracao));
            ValidarResultadoBusca(request.NaturezaReceita, dados.IdNaturezaReceita, "Natureza da receita não encontrada.", nameof(request.NaturezaReceita));
            ValidarResultadoBusca(request.AddLcfImpostoRegraLocalCommand.CodFilial, dados.IdFilialPfj, "Filial não encontrada.", nameof(request.AddLcfImpostoRegraLocalCommand.CodFilial));
            ValidarResultadoBusca(request.AddLcfImpostoRegraLocalCommand.CodTerceiro, dados.IdTbcPfj, "Fornecedor não encontrado.", nameof(request.AddLcfImpostoRegraLocalCommand.CodTerceiro));
            ValidarResultadoBusca(request.UfDestino, dados.UfDestino, "UF destino não encontrada.", nameof(request.UfDestino));
            ValidarResultadoBusca(request.UfOrigem, dados.UfOrigem, "UF origem não encontrada.", nameof(request.UfOrigem));
            ValidarResultadoBusca(request.CodMunicipioDestino, dados.MunicipioDestino, "Município de destino não encontrado.", nameof(request.CodMunicipioDestino));
            ValidarResultadoBusca(request.CodMunicipioOrigem, dados.MunicipioOrigem, "Município de origem não encontrado.", nameof(request.CodMunicipioOrigem));
            ValidarResultadoBusca(request.CodigoClassTrib, dados.IdClassTrip, "Codigo ClassTrib não encontrado.", nameof(request.CodigoClassTrib));
            ValidarResultadoBusca(request.CodigoCreditoPresumido, dados.IdCreditoPresumido, "Codigo credito presumido não encontrado.", nameof(request.CodigoCreditoPresumido));
        }

        /// <summary>
        /// A code counts as supplied when it is non-null and, if it is a string, not blank. A
        /// supplied code whose result equals default, which is null for the nullable ids passed
        /// here, throws. For example, UfOrigem "XX" with no matching row throws, while UfOrigem "
        /// " passes whatever the result.
        /// </summary>
        private static void ValidarResultadoBusca<T>(object? codigo, T? resultado, string mensagemErro, string nomeCampo)
        {
            var temCodigo = codigo != null &&
                           (!(codigo is string s) || !string.IsNullOrWhiteSpace(s));

            if (temCodigo && EqualityComparer<T?>.Default.Equals(resultado, default))
                throw new AppException(mensagemErro, nomeCampo);

            return;
        }

        /// <summary>
        /// The CEST lookup matches on classification code together with CEST code, so a CEST code
        /// without its classification code could never resolve.
        /// </summary>
        private static void ValidarRequest(AddExcecaoImpostoCommand request)
        {
            if (!string.IsNullOrWhiteSpace(request.CodCestInicial) &&
                string.IsNullOrWhiteSpace(request.CodClassifFiscalInicial))
            {
                throw new AppException(
                    "O campo 'CodClassifFiscalInicial' é obrigatório quando o 'CodCestInicial' é informado.",
                    nameof(request.CodClassifFiscalInicial));
            }

            if (!string.IsNullOrWhiteSpace(request.CodCestFinal) &&
                string.IsNullOrWhiteSpace(request.CodClassifFiscalFinal))
            {
                throw new AppException(
                    "O campo 'CodClassifFiscalFinal' é obrigatório quando o 'CodCestFinal' é informado.",
                    nameof(request.CodClassifFiscalFinal));
            }
        }

        /// <summary>
        /// Finds the CEST linked to the given classification code and ex-TIPI, skipping inactive
        /// CESTs. It returns null when no link matches. It runs on the injected context after the
        /// parallel lookups have finished, so it never overlaps them. Here a whitespace-only
        /// ex-TIPI takes the exact-match branch, because the check is IsNullOrEmpty rather than the
        /// IsNullOrWhiteSpace used in ObterTarefasBuscaIds.
        /// </summary>
        public async Task<int?> GetIdCestByClassifFiscalAsync(
            string codClassifFiscal,
            string codCest,
            string codExTipi)
        {
            return await _context.LcfCodEspecificadorStClassifs
                .AsNoTracking()
                .Where(x => x.IdClassifFiscalNavigation.CodClassifFiscal == codClassifFiscal && 
                            x.IdCestNavigation.CodCest == codCest &&
                            (string.IsNullOrEmpty(codExTipi)
                                ? x.IdClassifFiscalNavigation.CodExTipi == null || x.IdClassifFiscalNavigation.CodExTipi == ""
                                : x.IdClassifFiscalNavigation.CodExTipi == codExTipi) &&
                            !x.IdCestNavigation.Inativo)
                .Select(x => x.IdCest)
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Holds the running lookup tasks, each typed to the nullable id its table's key uses,
        /// between their start in ObterTarefasBuscaIds and the WhenAll in Handle.
        /// </summary>
        private sealed record TarefasBuscaIds(
            Task<short?> CfopExteriorTask,
            Task<short?> CfopInterestadualTask,
            Task<short?> CfopObrigatorioTask,
            Task<short?> ClassifFinalTask,
            Task<short?> ClassifInicialTask,
            Task<byte?> OrigemMercadoriaTask,
            Task<int?> BeneficioFiscalTask,
            Task<int?> EnquadramentoLegalTask,
            Task<int?> MotivoDesoneracaoTask,
            Task<int?> NaturezaReceitaTask,
            Task<int?> FilialPfjTask,
            Task<int?> TbcPfjTask,
            Task<short?> UfOrigemTask,
            Task<short?> UfDestinoTask,
            Task<int?> MunicipioOrigemTask,
            Task<int?> MunicipioDestinoTask,
            Task<int?> ClassTribTask,
            Task<int?> CreditoPresumidoTask
        );

    }
}
