/*
 * Registers every FluentValidation validator in the domain assembly and resolves each one by
 * entity type through the container. An empty customer must fail with a specific message and error
 * code 200. A cancelled service with order origin 5 and one blank item must pass with no errors.
 */
using Beltaro.NeoX.Domain.Validators;
using Beltaro.NeoX.Entity;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class ValidadoresTests
{
    [Fact]
    public void O_cliente_vazio_e_recusado_com_a_mensagem_do_validador()
    {
        // Scanning the assembly registers each validator as IValidator<T>, so the test reaches the
        // CrmPfj one without naming its class.
        using var provider = new ServiceCollection()
            .AddValidatorsFromAssemblyContaining<ClienteValidator>()
            .BuildServiceProvider();

        var resultado = provider.GetRequiredService<IValidator<CrmPfj>>().Validate(new CrmPfj());

        Assert.False(resultado.IsValid);
        Assert.Contains(resultado.Errors, e => e.ErrorMessage == "CrmPfj sem o campo CodigoPfj." && e.ErrorCode == "200");
    }

    [Fact]
    public void O_showrooming_cancelado_com_item_sem_pedido_e_validado_sem_erro()
    {
        using var provider = new ServiceCollection()
            .AddValidatorsFromAssemblyContaining<AtendimentoValidator>()
            .BuildServiceProvider();
        // The item is added with no fields set, so it has no order. This cancelled, origin-5
        // combination is expected to be valid.
        var atendimento = new LjvAtendimento { AtendimentoCancelado = true, LxPedidoOrigem = 5 };
        atendimento.LjvAtendimentoItems.Add(new LjvAtendimentoItem());

        var resultado = provider.GetRequiredService<IValidator<LjvAtendimento>>().Validate(atendimento);

        Assert.True(resultado.IsValid);
    }
}
