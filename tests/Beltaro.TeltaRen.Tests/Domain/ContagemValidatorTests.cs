using AutoMapper;
using Beltaro.Engine.EntityFrameworkCore.InMemory;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.CommandHandlers;
using Beltaro.TeltaRen.Domain.Profiles;
using Beltaro.TeltaRen.Domain.Validators;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Query;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository;

namespace Beltaro.TeltaRen.Tests.Domain;

public class ContagemValidatorTests
{
    [Fact]
    public async Task Contagem_vazia_e_recusada_pelo_validador_com_a_sua_mensagem()
    {
        var estoque = new TeltaRenEstoqueContext(new InMemoryDatabaseResolver());
        var handler = new AddContagemCommandHandler(
            new ContagemValidator(new LojasVarejoInventarioQuery(estoque)),
            new ContagemItemValidator(),
            new ProdutoBarrasInventarioQuery(estoque),
            new MapperConfiguration(cfg => cfg.AddMaps(typeof(ContagemProfile).Assembly)).CreateMapper(),
            estoque,
            new ContagemInventarioQuery(estoque),
            new ContagemItemQuery(estoque),
            new InventarioRepository(estoque));

        var erro = await Assert.ThrowsAsync<ArgumentException>(() => handler.Handle(new AddContagemCommand()));

        // The branch rule comes first; other validators set FluentValidation's global class
        // cascade to Stop, so later rules may not be reported.
        Assert.StartsWith("Ocorreu um erro inesperado ao incluir contagem. Validation failed", erro.Message);
        Assert.Contains("Loja Varejo não existe, verificar filial informada.", erro.Message);
    }
}
