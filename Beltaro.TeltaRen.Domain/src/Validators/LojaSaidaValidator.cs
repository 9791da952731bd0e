/*
 * Validates a LojaSaida. Its Filial must match at least one LojasVarejo row found through the
 * injected query, and RomaneioProduto, NumeroNfTransferencia and Emissao must be filled, each
 * failing with its own message.
 */
using FluentValidation;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;

namespace Beltaro.TeltaRen.Domain.Validators;

public class LojaSaidaValidator : AbstractValidator<LojaSaida>
{
    public LojaSaidaValidator(ILojasVarejoQuery lojasVarejoQuery)
    {
        RuleFor(x => x.Filial).Custom((filial, context) => 
        {
           // Any() runs a synchronous database query on every validation. The failure is added
           // only when ByFilial yields no rows.
           if (!lojasVarejoQuery.ByFilial(filial).AsQueryable().Any())
           {
              context.AddFailure("Erro ao Validar LojaSaidas, Loja Varejo não existe");
           }
        });
    

        RuleFor(x => x.RomaneioProduto).NotEmpty().WithMessage("Romaneio Produto Obrigatorio");
        RuleFor(x => x.NumeroNfTransferencia).NotEmpty().WithMessage("Numero NF Transferencia Obrigatorio");
        RuleFor(x => x.Emissao).NotNull().WithMessage("Data de Emissao Obrigatoria");
    }
}
