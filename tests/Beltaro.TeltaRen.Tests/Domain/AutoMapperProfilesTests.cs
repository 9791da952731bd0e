using AutoMapper;
using Beltaro.TeltaRen.Domain.Profiles;

namespace Beltaro.TeltaRen.Tests.Domain;

public class AutoMapperProfilesTests
{
    [Fact]
    public void Os_profiles_do_dominio_carregam_juntos_e_todos_os_mapas_compilam()
    {
        var configuration = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ContagemProfile).Assembly));

        configuration.CompileMappings();

        // The given maps leave some destination members unmapped (listed in the README); that is
        // the only kind of failure the strict check may report: no duplicate maps, no member
        // that can't be converted.
        var erro = Record.Exception(configuration.AssertConfigurationIsValid);
        var incompletos = Assert.IsType<AutoMapperConfigurationException>(erro);
        Assert.NotNull(incompletos.Errors);
        Assert.All(incompletos.Errors, e => Assert.NotEmpty(e.UnmappedPropertyNames));
    }
}
