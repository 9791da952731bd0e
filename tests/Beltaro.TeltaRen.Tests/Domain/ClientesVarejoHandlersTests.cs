using AutoMapper;
using Beltaro.Engine.EntityFrameworkCore.InMemory;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.CommandHandlers;
using Beltaro.TeltaRen.Domain.Profiles;
using Beltaro.TeltaRen.Domain.QueryHandlers;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Query;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository;

namespace Beltaro.TeltaRen.Tests.Domain;

public class ClientesVarejoHandlersTests
{
    [Fact]
    public async Task Cliente_incluido_pelo_comando_e_encontrado_pela_consulta()
    {
        var resolver = new InMemoryDatabaseResolver();
        var context = new TeltaRenContext(resolver);
        var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ClientesProfile).Assembly)).CreateMapper();
        // IndicaAtendimento leaves the contact (and its sequences, SQL Server only) alone.
        var comando = new AddClienteVarejoCommand
        {
            CodigoCliente = "CLI-DOM-01",
            NomeTerceiro = "Maria Dominio",
            CnpjCpf = "12345678901 ",
            Cidade = "Recife",
            Uf = "PE",
            DataCadastro = new DateTime(2024, 5, 10),
            IndicaAtendimento = true,
        };

        var incluido = await new AddClientesVarejoCommandHandler(context, mapper, new SequenceRepository(new TeltaRenSequenceContext(resolver))).Handle(comando);

        var encontrados = await new GetAllClientesVarejoQueryHandler(new ClientesVarejoQuery(new TeltaRenContext(resolver)))
            .Handle(new GetAllClientesVarejoQuery { CodigoCliente = "CLI-DOM-01" });
        var cliente = Assert.Single(encontrados);
        Assert.Equal("Maria Dominio", cliente.ClienteVarejo);
        Assert.Equal("12345678901", cliente.CpfCgc);
        Assert.Equal("Recife", cliente.Cidade);
        Assert.NotNull(incluido.DataParaTransferencia);
    }
}
