using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

namespace Beltaro.ActiveSync.Tests;

public class MapperConfigurationTests
{
    [Fact]
    public void Configuracao_do_PostDataErp_e_valida()
    {
        var config = new MapperConfiguration(cfg => cfg.AddMaps(typeof(LojaVendaCommandInputProfiler).Assembly));
        config.AssertConfigurationIsValid();
    }
}
