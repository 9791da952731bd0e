/*
 * Builds a Produto holding only the command's DescProduto, checks it with the injected
 * FluentValidation validator and, if that passes, adds and saves it through the context, returning
 * the saved entity.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, Produto>
    {
        private readonly TeltaRenContext _context;
        private readonly IValidator<Produto> _validator;

        public AddProdutoCommandHandler(TeltaRenContext context, IValidator<Produto> validator)
        {
            _context = context;
            _validator = validator;
        }

        public async Task<Produto> Handle(AddProdutoCommand request, CancellationToken cancellationToken = default)
        {
            var produto = new Produto
            {
                DescProduto = request.DescProduto
            };

            // ValidateAndThrowAsync throws a ValidationException on failure, so an invalid product
            // never reaches the context or the database.
            await _validator.ValidateAndThrowAsync(produto, cancellationToken);

            _context.Add(produto);
            await _context.SaveChangesAsync(cancellationToken);

            return produto;
        }
    }
}
