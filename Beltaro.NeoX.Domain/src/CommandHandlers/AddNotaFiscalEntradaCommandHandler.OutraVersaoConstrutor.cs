/*
 * Holds the dependencies a handler for AddNotaFiscalEntradaCommand needs to produce a
 * LnfNotaFiscalEntrada. The constructor receives the NeoXContext, an IDomainLnfNotaFiscalEntrada,
 * ten query services, an AutoMapper IMapper and an IBusinessHelper, and keeps each one in a
 * readonly field. Handle is the class's only method.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Microsoft.EntityFrameworkCore;
using System.Xml.Serialization;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
    {
        /// <summary>
        /// The fields are assigned once in the constructor and cannot be reassigned. Each call to
        /// Handle on the same instance therefore uses the same context and services.
        /// </summary>
        private readonly NeoXContext _NeoXContext;
        private readonly IDomainLnfNotaFiscalEntrada _IdomainLnfNotaFiscalEntrada;
        private readonly ILnfNotaFiscalEntradaQuery _LnfNotaFiscalEntradaQuery;
        /// <summary>
        /// This field is filled from the constructor parameter named
        /// LnfNotaFiscalEntradaFaturaQuery. The parameter's name differs from the field's, but its
        /// type is ILnfProcNotaFiscalEntradaQuery.
        /// </summary>
        private readonly ILnfProcNotaFiscalEntradaQuery _LnfProcNotaFiscalEntradaQuery;
        private readonly ILnfDocSerieQuery _LnfDocSerieQuery;
        private readonly ILnfFormaPagtoQuery _LnfFormaPagtoQuery;
        private readonly ILnfTipoCancelamentoQuery _LnfTipoCancelamentoQuery;
        private readonly ITbcEmpresaFilialQuery _TbcEmpresaFilialQuery;
        private readonly ITbpPessoaQuery _TbpPessoaQuery;
        private readonly ITbpEstadoQuery _TbpEstadoQuery;
        private readonly ITbpCidadeQuery _TbpCidadeQuery;
        private readonly ITbcTipoDocumentoLancamentoQuery _TbcTipoDocumentoLancamentoQuery;
        private readonly IMapper _Mapper;
        private readonly IBusinessHelper _BusinessHelper;

        public AddNotaFiscalEntradaCommandHandler(NeoXContext db,
            IDomainLnfNotaFiscalEntrada idomainLnfNotaFiscalEntrada,
            ILnfNotaFiscalEntradaQuery LnfNotaFiscalEntradaQuery,
            ILnfProcNotaFiscalEntradaQuery LnfNotaFiscalEntradaFaturaQuery,
            ILnfDocSerieQuery LnfDocSerieQuery,
            ILnfFormaPagtoQuery LnfFormaPagtoQuery,
            ILnfTipoCancelamentoQuery LnfTipoCancelamentoQuery,
            ITbcEmpresaFilialQuery tbcEmpresaFilialQuery,
            ITbpPessoaQuery tPessoaQuery,
            ITbpEstadoQuery tbpEstadoQuery,
            ITbpCidadeQuery tbpCidadeQuery,
            ITbcTipoDocumentoLancamentoQuery tbcTipoDocumentoLancamentoQuery,
            IMapper mapper, IBusinessHelper businessHelper
            )
        {
            // The first six dependencies (context, domain service, and the entrada, proc, serie
            // and forma-pagamento queries) are stored as given, without a null check. A null one
            // only shows up when its field is first used.
            _NeoXContext = db;
            _IdomainLnfNotaFiscalEntrada = idomainLnfNotaFiscalEntrada;
            _LnfNotaFiscalEntradaQuery = LnfNotaFiscalEntradaQuery;
            _LnfProcNotaFiscalEntradaQuery = LnfNotaFiscalEntradaFaturaQuery;
            _LnfDocSerieQuery = LnfDocSerieQuery;
            _LnfFormaPagtoQuery = LnfFormaPagtoQuery;
            // From here on, every argument is checked. A null throws ArgumentNullException naming
            // the parameter, so the handler cannot be constructed without these services.
            _LnfTipoCancelamentoQuery = LnfTipoCancelamentoQuery ?? throw new ArgumentNullException(nameof(LnfTipoCancelamentoQuery));
            _TbcEmpresaFilialQuery = tbcEmpresaFilialQuery ?? throw new ArgumentNullException(nameof(tbcEmpresaFilialQuery));
            _TbpPessoaQuery = tPessoaQuery ?? throw new ArgumentNullException(nameof(tPessoaQuery));
            _TbpEstadoQuery = tbpEstadoQuery ?? throw new ArgumentNullException(nameof(tbpEstadoQuery));
            _TbpCidadeQuery = tbpCidadeQuery ?? throw new ArgumentNullException(nameof(tbpCidadeQuery));
            _TbcTipoDocumentoLancamentoQuery = tbcTipoDocumentoLancamentoQuery ?? throw new ArgumentNullException(nameof(tbcTipoDocumentoLancamentoQuery));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _BusinessHelper = businessHelper ?? throw new ArgumentNullException(nameof(businessHelper));
        }

        /// <summary>
        /// Método Responsavel por persistir a NotaFiscalEntrada da classe LnfNotaFiscalEntrada na base de dados
        /// </summary>
        public async Task<LnfNotaFiscalEntrada> Handle(AddNotaFiscalEntradaCommand request, CancellationToken cancellationToken = default)
        {
            return null;
        }
    }
}
