/*
 * Part of the partial invoice profile. The constructor first runs LojaNotaFiscalCommandForMap,
 * then maps each item's tax view to an imposto command, with UnitarioBaseAgregada taken from the
 * tax value.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

internal partial class AddLojaNotaFiscalCommandBaseProfile : Profile
{
    AddLojaNotaFiscalCommandBaseProfile()
    {
        LojaNotaFiscalCommandForMap();

        // A null ValorImposto becomes 0, so UnitarioBaseAgregada always gets a number from this
        // map. For example, null gives 0 and 12.5 gives 12.5.
        CreateMap<LnfNotaFiscalItemSaidaImpostosView, AddLojaNotaFiscalImpostoCommand>()
            .ForMember(d => d.UnitarioBaseAgregada, o => o.MapFrom(s => s.ValorImposto ?? 0));
    }
}
