using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Tests.Api;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

// The import ends in IAtendimentoRepository.ExecProcGeraAtendimentoNota (EXEC LX_FIN.FIN_GERA_ATENDIMENTO_NOTA),
// a SQL Server stored procedure, so the InMemory provider can't run it to the end.
public class NotaFiscalSaidaTests
{
    private const string NfeProc = """
        <nfeProc versao="4.00" xmlns="http://www.portalfiscal.inf.br/nfe">
          <NFe><infNFe versao="4.00" Id="NFe35240112345678000199550010000012341000012345">
            <ide><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>1234</nNF><finNFe>1</finNFe></ide>
            <emit><CNPJ>12345678000199</CNPJ></emit>
            <dest><CPF>12345678909</CPF><xNome>CLIENTE</xNome><enderDest><xLgr>RUA A</xLgr><UF>SP</UF></enderDest></dest>
          </infNFe></NFe>
        </nfeProc>
        """;

    [Fact]
    public async Task O_emissor_sem_filial_recusa_a_nota_autorizada()
    {
        // The NeoX API's own container, on an InMemory store of this test's own.
        using var api = new NeoXApiFactory().WithWebHostBuilder(b => b.ConfigureTestServices(s =>
            s.AddSingleton<IDatabaseProviderResolver>(new BancoDoTeste(nameof(NotaFiscalSaidaTests)))));
        using var escopo = api.Services.CreateScope();
        var servicos = escopo.ServiceProvider;
        var context = servicos.GetRequiredService<NeoXContext>();
        context.Add(new TbcPfj { IdPfj = 501, IdBeltaro = 7, CnpjCpf = "12345678000199", RazaoSocialNomeCompleto = "EMISSOR" });
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();
        var handler = ActivatorUtilities.CreateInstance<AddNotaFiscalSaidaCommandHandler>(servicos,
            ActivatorUtilities.CreateInstance<AddNotaFiscalPagamentoCommandHandler>(servicos),
            ActivatorUtilities.CreateInstance<AddPfjEnderecoCommandHandler>(servicos));

        await Assert.ThrowsAsync<AppException>(() => handler.Handle(new AddNotaFiscalSaidaCommand { Xml = "<NFe/>", IdBeltaro = 7 }));
        var erro = await Assert.ThrowsAsync<AppException>(() => handler.Handle(new AddNotaFiscalSaidaCommand { Xml = NfeProc, IdBeltaro = 7 }));

        Assert.Equal("Filial não encontrada. Cnpj: 12345678000199.", erro.Message);
    }
}
