using AutoMapper;
using AutoMapper.Internal;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

namespace Beltaro.ActiveSync.Tests;

public class MapperConfigurationTests
{
    // Profiles whose maps are complete as given; the others leave members they fill in AfterMap
    // unmapped (listed in the README).
    private static readonly string[] PerfisCompletos =
    [
        "ERP.LojaNotaFiscal.AddLojaNotaFiscalCommandBaseProfile",
        "ERP.LojaNotaFiscal.LojaNotaFiscalCommandProfile",
        "ERP.LojaNotaFiscal.LojaNotaFiscalCommandFornecedorProfile",
        "ERP.ClientesVarejoEnderecoProfile",
        "UX.PrdSkuEpcCommandProfile",
        "UX.ProdutoFotosCommandProfile",
        "UX.TagRfidCommandProfile",
        "Millenium.NFeSaidaMilleniumCommandInputProfile",
        "Millenium.StkEstoqueCommandInputProfile",
    ];

    [Fact]
    public void Perfis_completos_do_PostDataErp_sao_validos()
    {
        var config = new MapperConfiguration(cfg => cfg.AddMaps(typeof(LojaVendaCommandInputProfiler).Assembly));

        foreach (var perfil in PerfisCompletos)
            config.Internal().AssertConfigurationIsValid("Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles." + perfil);
    }
}
