using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Domain.QueryHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class ClienteHandlersTests
{
    [Fact]
    public async Task O_cliente_gravado_pelo_comando_e_achado_pela_consulta_do_CrmPfj()
    {
        using var provider = DominioInMemory.Build(nameof(ClienteHandlersTests));
        var context = provider.GetRequiredService<NeoXContext>();
        var mapper = provider.GetRequiredService<IMapper>();
        context.LjvLojas.Add(new LjvLoja { IdLoja = 31, IdBeltaro = 7, CodLoja = "031", DescLoja = "Loja 31" });
        await context.SaveChangesAsync();

        await new ClienteCommandHandler(context, mapper).Handle(new AddClienteCommand
        {
            CodigoPfj = "C-1", NomeCliente = "Maria", CnpjCpf = "12345678909", RazaoSocialNomeCompleto = "Maria da Silva",
            IdBeltaro = 7, DataAlteracao = new DateTime(2024, 5, 2), CodLoja = [new AddCodLojaCommand { CodLoja = "031" }]
        });

        var id = context.CrmPfj.Single(c => c.CnpjCpf == "12345678909").IdCrmPfj;
        var cliente = await new CrmPfjQueryHandler(new CrmPfjQuery(context), mapper).Handle(new CrmPfjRequestQuery { IdCrmPfj = id });

        Assert.Equal(("Maria", "12345678909", "031"), (cliente.NomeCliente, cliente.CnpjCpf, cliente.LjvLoja.CodLoja));
    }
}
