/*
 * Builds the command-input mapping for an inventory adjustment view. It reuses every member rule
 * of the base adjustment map and adds only the count type.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.SyncControl;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio.AddStkRomaneioAjusteCommandInput;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.Inventario
{
    public class StkRomaneioAjusteCommandInputProfile : Profile
    {
        public StkRomaneioAjusteCommandInputProfile()
        {
            // Within this profile, a null source collection maps to null instead of an empty
            // collection.
            AllowNullCollections = true;

            StkRomaneioAjusteInventarioViewMap();
        }

        private void StkRomaneioAjusteInventarioViewMap()
        {
            // IncludeBase pulls in the base map's member settings and its after-map step.
            CreateMap<StkRomaneioAjusteInventarioView, InputData>()
                .IncludeBase<StkRomaneioAjusteInventarioView, AddStkRomaneioAjusteInputData>()
                .ForMember(d => d.TipoContagem, opt => opt.MapFrom(s => GetTipoAjuste(s.LxTipoAjuste)));
        }

        /// <summary>
        /// Only the Ajuste value gives NORMAL, and every other integer gives ACUMULAR.
        /// </summary>
        private static string GetTipoAjuste(int lxTipoAjuste)
        {
            return lxTipoAjuste == (int)StkRomaneioAjusteInventarioTypeView.Ajuste
                ? TipoContagemEnum.NORMAL.ToString()
                : TipoContagemEnum.ACUMULAR.ToString();
        }
    }
}
