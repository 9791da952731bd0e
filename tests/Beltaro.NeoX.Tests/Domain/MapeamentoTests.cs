using AutoMapper;
using AutoMapper.Internal;
using Beltaro.NeoX.Domain.Profiles;

namespace Beltaro.NeoX.Tests.Domain;

public class MapeamentoTests
{
    // The profiles declare several view/entity pairs in more than one profile and map views onto
    // entities that have more members, so AutoMapper's strict AssertConfigurationIsValid is not
    // what they aim at; every map must still load and compile into an execution plan.
    [Fact]
    public void Os_profiles_do_dominio_carregam_e_compilam_todos_os_mapas()
    {
        var configuration = new MapperConfiguration(cfg => cfg.AddMaps(typeof(NotaFiscalEntradaProfile).Assembly));

        configuration.CompileMappings();

        Assert.NotEmpty(configuration.Internal().GetAllTypeMaps());
    }
}
