/*
 * AutoMapper profile that turns a stock romaneio adjustment inventory view into the V1 adjustment
 * command input. It reuses the existing view-to-AddStkRomaneioAjusteInputData map and adds only
 * the count type, taken from the adjustment type.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.Inventario;

public class AddStkRomaneioAjusteCommandInputV1Profile : Profile
{
    public AddStkRomaneioAjusteCommandInputV1Profile()
    {
        // Null source collections stay null on the destination instead of becoming empty
        // collections.
        AllowNullCollections = true;

        AddStkRomaneioAjusteCommandInputV1();
    }

    private void AddStkRomaneioAjusteCommandInputV1()
    {
        // IncludeBase brings in the member rules of the AddStkRomaneioAjusteInputData map, which
        // must be registered in the same configuration. TipoContagem is filled from LxTipoAjuste
        // here, so its value comes from the adjustment type, not from name matching.
        CreateMap<StkRomaneioAjusteInventarioView, AddStkRomaneioAjusteCommandInputV1>()
            .IncludeBase<StkRomaneioAjusteInventarioView, AddStkRomaneioAjusteInputData>()
            .ForMember(d => d.TipoContagem, opt => opt.MapFrom(s => s.LxTipoAjuste));
    }
}
