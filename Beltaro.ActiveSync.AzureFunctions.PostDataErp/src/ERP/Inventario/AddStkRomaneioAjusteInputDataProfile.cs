/*
 * Maps an inventory adjustment view onto the ERP adjustment input. Header fields are copied or
 * renamed member by member, and both flags are set to true whatever the source holds. The count
 * item list is built in an after-map step from the view's items.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.Inventario
{
    public class AddStkRomaneioAjusteInputDataProfile : Profile
    {
        public AddStkRomaneioAjusteInputDataProfile()
        {
            AddStkRomaneioAjusteInputDataMap();
        }

        /// <summary>
        /// The mapped branch name has trailing whitespace removed, so a padded value such as "Loja
        /// 1   " becomes "Loja 1".
        /// </summary>
        private void AddStkRomaneioAjusteInputDataMap()
        {
            CreateMap<StkRomaneioAjusteInventarioView, AddStkRomaneioAjusteInputData>()
                // Filled by the AfterMap step below (also for the maps that include this one).
                .ForMember(d => d.ContagemItem, opt => opt.Ignore())
                .ForMember(d => d.NomeContagem, opt => opt.MapFrom(s => s.DescInventario))
                .ForMember(d => d.Filial, opt => opt.MapFrom(s => s.NomeFilial.TrimEnd()))
                .ForMember(d => d.Emissao, opt => opt.MapFrom(s => s.DataStkMov))
                .ForMember(d => d.DataAjuste, opt => opt.MapFrom(s => s.DataRomaneio))
                .ForMember(d => d.Observacao, opt => opt.MapFrom(s => s.ObsInventario))
                .ForMember(d => d.Responsavel, opt => opt.MapFrom(s => s.ResponsavelAjuste))
                .ForMember(d => d.SaldoArmazenado, opt => opt.MapFrom(s => true))
                .ForMember(d => d.ContagemPorAreaFechada, opt => opt.MapFrom(s => true))
                .AfterMap((src, dest) => AfterMapRomaneioAjusteItem(src.Items, dest));
        }

        /// <summary>
        /// Runs once the member mappings are done and replaces ContagemItem outright, so anything
        /// the members left there is discarded. Each source item gives at most one output item.
        /// </summary>
        private static void AfterMapRomaneioAjusteItem(List<StkRomaneioAjusteItemInventarioView> src,
            AddStkRomaneioAjusteInputData dest)
        {
            // The list is created before the null check, so a view with no items still yields an
            // empty list rather than null.
            dest.ContagemItem = new List<AddStkRomaneioAjusteItem>();
            // Items without a barcode are skipped. For an item with several barcodes, only the
            // first is sent, together with the counted quantity converted to an integer.
            if (src is not null)
                foreach (var d in src)
                    if (d.CodigoBarras.Count > 0)
                        dest.ContagemItem.Add(new AddStkRomaneioAjusteItem
                        {
                            CodigoBarras = d.CodigoBarras.FirstOrDefault()!.CodigoBarra,
                            Quantidade = Convert.ToInt32(d.QtdeContagem)
                        });
        }
    }
}
