/*
 * Seeds Brazil, the SP state and the Campinas municipality into an in-memory store. It builds the
 * address handler with geography, CEP and address queries, all over that same context, so the
 * handler's lookups see the seeded rows. The first test sends country, state and city names and
 * expects the stored address to carry their three ids. The second omits the country and adds a
 * municipality under a state that was never seeded. It expects the city name, the Campinas id and
 * the district to be kept.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class PfjEnderecoTests
{
    [Fact]
    public async Task O_endereco_novo_recebe_os_ids_da_uf_do_pais_e_do_municipio()
    {
        using var provider = DominioInMemory.Build(nameof(PfjEnderecoTests));
        var context = provider.GetRequiredService<NeoXContext>();
        context.Add(new GeoPais { IdPais = 1, DescPais = "BRASIL", DescPaisOnu = "BRAZIL" });
        context.Add(new GeoUnidadeFederacao { IdUf = 25, SiglaUf = "SP", DescUf = "SAO PAULO", IdPais = 1 });
        context.Add(new GeoMunicipio { IdMunicipio = 3509502, DescMunicipio = "CAMPINAS", SiglaMunicipio = "CPS", IdUf = 25 });
        await context.SaveChangesAsync();
        // Every query object wraps the same context as the handler, so what the handler reads and
        // what it writes share one store.
        var handler = new AddPfjEnderecoCommandHandler(context, new GeoMunicipioQuery(context), new GeoUnidadeFederacaoQuery(context),
            new GeoPaisQuery(context), new GeoCepQuery(context), new PfjEnderecoQuery(context));

        var endereco = await handler.Handle(new AddPfjEnderecoCommand
        {
            IdBeltaro = 7,
            Endereco = new TbcPfjEndereco { IdBeltaro = 7, IdPfj = 4, Logradouro = "RUA A", Numero = "10", Bairro = "CENTRO", Municipio = "CAMPINAS", Uf = "SP", Pais = "BRASIL", Cep = "13010000" }
        });

        // Reads back by the id the handler returned, so the assertion checks the stored row rather
        // than the returned object.
        var gravado = context.TbcPfjEnderecos.Single(e => e.IdPfjEndereco == endereco.IdPfjEndereco);
        Assert.Equal(((short?)25, (short?)1, (int?)3509502), (gravado.IdUf, gravado.IdPais, gravado.IdMunicipio));
    }

    [Fact]
    public async Task O_endereco_nacional_sem_pais_guarda_seu_municipio_e_bairro()
    {
        // Named after the method, unlike the first test, which seeds the same keys under the class
        // name.
        using var provider = DominioInMemory.Build(nameof(O_endereco_nacional_sem_pais_guarda_seu_municipio_e_bairro));
        var context = provider.GetRequiredService<NeoXContext>();
        context.Add(new GeoPais { IdPais = 1, DescPais = "BRASIL", DescPaisOnu = "BRAZIL" });
        context.Add(new GeoUnidadeFederacao { IdUf = 25, SiglaUf = "SP", DescUf = "SAO PAULO", IdPais = 1 });
        context.Add(new GeoMunicipio { IdMunicipio = 3509502, DescMunicipio = "CAMPINAS", SiglaMunicipio = "CPS", IdUf = 25 });
        // This municipality belongs to UF 28, which no seeded state has. The stored address must
        // still resolve to Campinas, 3509502, and not to this row.
        context.Add(new GeoMunicipio { IdMunicipio = 9999999, DescMunicipio = "Exterior", SiglaMunicipio = "EX", IdUf = 28 });
        await context.SaveChangesAsync();
        var handler = new AddPfjEnderecoCommandHandler(context, new GeoMunicipioQuery(context), new GeoUnidadeFederacaoQuery(context),
            new GeoPaisQuery(context), new GeoCepQuery(context), new PfjEnderecoQuery(context));

        var endereco = await handler.Handle(new AddPfjEnderecoCommand
        {
            IdBeltaro = 7,
            Endereco = new TbcPfjEndereco { IdBeltaro = 7, IdPfj = 4, Logradouro = "RUA A", Numero = "10", Bairro = "CENTRO", Municipio = "CAMPINAS", Uf = "SP", Cep = "13010000" }
        });

        var gravado = context.TbcPfjEnderecos.Single(e => e.IdPfjEndereco == endereco.IdPfjEndereco);
        Assert.Equal(("CAMPINAS", (int?)3509502, "CENTRO"), (gravado.Municipio, gravado.IdMunicipio, gravado.Bairro));
    }
}
