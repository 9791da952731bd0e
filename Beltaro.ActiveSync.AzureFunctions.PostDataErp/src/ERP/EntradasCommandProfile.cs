/*
 * AutoMapper profile whose constructor registers the mapping configurations by calling each map
 * method, so the maps exist once AutoMapper builds its configuration from this profile.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Commands.Erp;
using Beltaro.ActiveSync.AzureFunctions.Models.Erp.Views.VMI;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;
public partial class EntradasCommandProfile : Profile
{
    /// <summary>
    /// A map method that is not called here is never registered with this profile.
    /// </summary>
    public EntradasCommandProfile()
    {
        LnfNotaFiscalEntradaViewMap();
        LnfNotaFiscalItemEntradaViewMap();
        LnfNotaFiscalItemEntradaImpostosViewMap();
        TbcPfjViewToFornecedorCommandMap();
        TbcPfjViewToCadastroCliForCommandMap();
        TbcPjfViewToEnderecoCliforMap();
        TbcPjfViewToDadosCadastroCliforMap();
    }
}
