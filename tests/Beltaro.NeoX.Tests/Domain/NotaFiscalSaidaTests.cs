using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Tests.Api;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

// Past this check the import ends in IAtendimentoRepository.ExecProcGeraAtendimentoNota, a SQL Server
// stored procedure, so the InMemory provider can't run it to the end.
public class NotaFiscalSaidaTests(NeoXApiFactory api) : IClassFixture<NeoXApiFactory>
{
    [Fact]
    public async Task Um_xml_sem_nfeProc_nao_autorizado_e_recusado()
    {
        using var escopo = api.Services.CreateScope();
        var servicos = escopo.ServiceProvider;
        var handler = ActivatorUtilities.CreateInstance<AddNotaFiscalSaidaCommandHandler>(servicos,
            ActivatorUtilities.CreateInstance<AddNotaFiscalPagamentoCommandHandler>(servicos),
            ActivatorUtilities.CreateInstance<AddPfjEnderecoCommandHandler>(servicos));

        var erro = await Assert.ThrowsAsync<AppException>(() => handler.Handle(new AddNotaFiscalSaidaCommand { Xml = "<NFe><infNFe/></NFe>", IdBeltaro = 7 }));

        Assert.Equal("Nota não foi autorizada!", erro.Message);
    }
}
