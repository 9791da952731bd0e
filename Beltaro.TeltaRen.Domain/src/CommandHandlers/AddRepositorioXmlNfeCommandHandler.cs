/*
 * Maps an add command to a RepositorioNfeXml and rejects content type "P" that does not move
 * stock. It copies the nature-of-operation code and entry/exit type from the mapping row found for
 * the command's IdOperacaoFinalidade, numbers the factor rows, then validates and saves. Any
 * failure inside comes out as a single AppException, including this handler's own argument checks
 * and validation errors. Its message adds the inner exception's message when there is one,
 * otherwise the exception's own.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddRepositorioXmlNfeCommandHandler : ICommandHandler<AddRepositorioNfeXmlCommand, RepositorioNfeXml>
    {
        private readonly TeltaRenContext _context;
        private readonly IValidator<RepositorioNfeXml> _validator;
        private readonly IMapper _mapper;
        private readonly INatOpDeParaQuery _natOpDeParaQuery;

        public AddRepositorioXmlNfeCommandHandler(
            TeltaRenContext context,
            IValidator<RepositorioNfeXml> validator,
            IMapper mapper,
            INatOpDeParaQuery natOpDeParaQuery)
        {
            _context = context;
            _validator = validator;
            _mapper = mapper;
            _natOpDeParaQuery = natOpDeParaQuery;
        }

        public async Task<RepositorioNfeXml> Handle(AddRepositorioNfeXmlCommand request, CancellationToken cancellationToken = default)
        {
            var entidade = _mapper.Map<RepositorioNfeXml>(request);
            try
            {
                // Only the pair TipoConteudo "P" with MovimentaEstoque false is rejected; any
                // other content type skips this rule.
                if(request.TipoConteudo == "P" && request.MovimentaEstoque == false)
                {
                    throw new ArgumentException("É obrigatório que a NFe MovimentaEstoque");
                }

                // The first matching row supplies both NaturezaOperacaoCodigo and
                // TipoEntradaSaida, which replace whatever values the mapper set on the entity.
                var natOpDePara = await _natOpDeParaQuery
                    .ByOperacaoFinalidade(request.IdOperacaoFinalidade)
                    .AsQueryable()
                    .FirstOrDefaultAsync(cancellationToken);

                if (natOpDePara == null)
                {      
                    throw new ArgumentException($"Não foi encontrada natureza de operação com a finalidade: {request.IdOperacaoFinalidade}");                    
                }                

                entidade.NaturezaOperacaoCodigo = natOpDePara.NaturezaOperacaoCodigo;
                entidade.TipoEntradaSaida = natOpDePara.TipoEntradaSaida;
                // Each factor is a numbered row under IdRepositorio: 1, 2, ... in input order.
                var numero = 0;
                foreach (var fator in entidade.RepositorioNfeXmlFatores) fator.IdRepositorioNfeXmlFatores = ++numero;

                // Validation runs after the lookup values and the factor numbering are set, so it
                // checks the entity as it will be saved.
                await _validator.ValidateAndThrowAsync(entidade, cancellationToken);

                await _context.AddAsync(entidade, cancellationToken);                
                await _context.SaveChangesAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                // Example: with no mapping row for finality 7, the result is the fixed prefix
                // followed by "Não foi encontrada natureza de operação com a finalidade: 7".
                var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                throw new AppException($"Ocorreu um erro inesperado ao ler o repositorio XML NFe. {message}");
            }
            return entidade;
        }
    }
}
