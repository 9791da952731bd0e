using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.Tests;

public class AsModelsTests
{
    [Fact]
    public void Item_dome_guarda_quantidade_e_valores_com_centavos()
    {
        var item = JsonConvert.DeserializeObject<AddItemCommand>("{\"quantidade\":2.5,\"valorUnidade\":10.99,\"valorTotal\":27.475}");

        Assert.Equal((2.5, 10.99, 27.475), (item.Quantidade, item.ValorUnidade, item.ValorTotal));
    }
}
