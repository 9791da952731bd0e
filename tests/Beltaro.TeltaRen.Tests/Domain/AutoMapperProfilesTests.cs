using AutoMapper;
using Beltaro.TeltaRen.Domain.Profiles;

namespace Beltaro.TeltaRen.Tests.Domain;

public class AutoMapperProfilesTests
{
    [Fact]
    public void Os_profiles_do_dominio_formam_uma_configuracao_valida()
    {
        var configuration = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ContagemProfile).Assembly));

        configuration.AssertConfigurationIsValid();
    }
}
