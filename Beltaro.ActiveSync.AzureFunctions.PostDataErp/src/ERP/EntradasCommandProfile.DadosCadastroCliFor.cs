/*
 * Configures an AutoMapper map from the TbcPfjView view to the ERP command's DadosCadastroCliFor,
 * filling phone fields from the view's fixed-line values and leaving birthday and fax unset.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Internal;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP
{
    public partial class EntradasCommandProfile : Profile
    {
        /// <summary>
        /// The map takes effect only if this method runs while the profile is being built.
        /// </summary>
        private void TbcPjfViewToDadosCadastroCliforMap()
        {
            // Ignored members keep the destination's default, and unlisted members fall back to
            // AutoMapper's name matching.
            CreateMap<TbcPfjView, Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.DadosCadastroCliFor>()
                .ForMember(d => d.Aniversario, opt => opt.Ignore())
                .ForMember(d => d.Ddi, opt => opt.MapFrom(s => s.DdiFixo))
                .ForMember(d => d.Ddd, opt => opt.MapFrom(s => s.DddFixo))
                .ForMember(d => d.Telefone, opt => opt.MapFrom(s => s.FoneFixo))
                .ForMember(d => d.Ramal, opt => opt.MapFrom(s => s.Ramal))
                .ForMember(d => d.DddFax, opt => opt.Ignore())
                .ForMember(d => d.Fax, opt => opt.Ignore())
                .ForMember(d => d.Email, opt => opt.MapFrom(s => s.Email));
        }
    }
}
