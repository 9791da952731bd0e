using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Infrastructure;

public class CrmPfjQueryTests
{
    [Fact]
    public void CrmPfjWithItsAddressIsReadBackThroughTheQueries()
    {
        using var provider = NeoXInMemory.Build();
        var context = provider.GetRequiredService<NeoXContext>();
        var cliente = new CrmPfj { CnpjCpf = "39053344705", CodigoPfj = "C1", RazaoSocialNomeCompleto = "Maria", PfPj = true, DataCadastro = new DateTime(2024, 1, 2) };
        cliente.CrmPfjEnderecos.Add(new CrmPfjEndereco { Logradouro = "Rua A", Numero = "10", Cep = "01001000" });
        context.Add(cliente);
        context.SaveChanges();

        var lido = new CrmPfjQuery(context).ByCnpjCpf("39053344705").AsQueryable().Single();
        var endereco = new CrmPfjEnderecoQuery(context).ByIdCrmPfj(lido.IdCrmPfj).AsQueryable().Single();

        Assert.Equal("Maria", lido.RazaoSocialNomeCompleto);
        Assert.Equal("Rua A", endereco.Logradouro);
    }
}
