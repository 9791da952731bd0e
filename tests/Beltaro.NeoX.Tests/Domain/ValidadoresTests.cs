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
        using var provider = new ServiceCollection()
            .AddValidatorsFromAssemblyContaining<ClienteValidator>()
            .BuildServiceProvider();

        var resultado = provider.GetRequiredService<IValidator<CrmPfj>>().Validate(new CrmPfj());

        Assert.False(resultado.IsValid);
        Assert.Contains(resultado.Errors, e => e.ErrorMessage == "CrmPfj sem o campo CodigoPfj." && e.ErrorCode == "200");
    }
}
