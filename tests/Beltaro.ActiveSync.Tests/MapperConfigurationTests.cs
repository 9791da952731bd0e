/*
 * Loads every AutoMapper profile of the assembly holding LojaVendaCommandInputProfiler and
 * validates each concrete one by its name, so a failure names the profile at fault.
 */
using AutoMapper;
using AutoMapper.Internal;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

namespace Beltaro.ActiveSync.Tests;

public class MapperConfigurationTests
{
    [Fact]
    public void Configuracao_do_PostDataErp_e_valida()
    {
        var assembly = typeof(LojaVendaCommandInputProfiler).Assembly;
        var config = new MapperConfiguration(cfg => cfg.AddMaps(assembly));
        var perfis = assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t) && !t.IsAbstract);

        foreach (var perfil in perfis)
            config.Internal().AssertConfigurationIsValid(perfil.FullName);
    }
}
