/*
 * Deserializes JSON with Newtonsoft.Json into three command and view models and checks that
 * fractional quantities, prices, tax rates and tax amounts come through with their decimal places.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.Tests;

public class AsModelsTests
{
    [Fact]
    public void Item_dome_guarda_quantidade_e_valores_com_centavos()
    {
        var item = JsonConvert.DeserializeObject<AddItemCommand>("{\"quantidade\":2.5,\"valorUnidade\":10.99,\"valorTotal\":27.475}");

        // Exact tuple equality works because the same literal, whether parsed from JSON or written
        // in code, yields the same double value.
        Assert.Equal((2.5, 10.99, 27.475), (item.Quantidade, item.ValorUnidade, item.ValorTotal));
    }

    [Fact]
    public void Perfil_imposto_guarda_aliquotas_fracionadas()
    {
        var perfil = JsonConvert.DeserializeObject<AddPerfilImpostoProdutoCommand>("{\"al_icms\":17.5,\"al_pis\":1.65,\"al_cofins\":7.6}");

        // The m suffixes make the expected rates decimals, so values such as 1.65 are compared
        // exactly, with no binary rounding.
        Assert.Equal((17.5m, 1.65m, 7.6m), (perfil.al_icms, perfil.al_pis, perfil.al_cofins));
    }

    [Fact]
    public void Atendimento_no_documento_guarda_imposto_agregado()
    {
        var atendimento = JsonConvert.DeserializeObject<LjvAtendimentoInDocView>("{\"ValorImpostoAgregado\":12.34}");

        Assert.Equal(12.34m, atendimento.ValorImpostoAgregado);
    }
}
