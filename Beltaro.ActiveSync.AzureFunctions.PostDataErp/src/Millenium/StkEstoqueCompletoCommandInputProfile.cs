/*
 * AutoMapper profile that turns a stock query item into a stock command input. Member mapping sets
 * both flags to false and derives the branch code. It skips the balance list, which
 * AfterMapEstoque then fills with one entry built from the SKU's barcode and quantity.
 */
using System.Linq;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class StkEstoqueCompletoCommandInputProfile : Profile
    {
        public StkEstoqueCompletoCommandInputProfile()
        {
            AllowNullCollections = true;

            StkEstoqueViewMap();
        }

        private void StkEstoqueViewMap()
        {
            CreateMap<StkEstoqueRequestQuery.Item, AddStkEstoqueCommandInput>()
                // Filled by the AfterMap steps.
                .ForMember(d => d.Saldos, opt => opt.Ignore())
                .ForMember(d => d.IndicaProdSemCadastro, opt => opt.MapFrom(s => false))
                .ForMember(d => d.IndicaIgnoraEmpenho, opt => opt.MapFrom(s => false))
                .ForMember(d => d.codigoFilial, opt => opt.MapFrom(s => s.stkDeposito.ljvLojas[0].codLoja.Trim().TruncateToString(10)))
                .AfterMap(AfterMapEstoque);
        }

        private void AfterMapEstoque(StkEstoqueRequestQuery.Item src, AddStkEstoqueCommandInput dest)
        {
            // The list is always replaced, so the result holds exactly one balance.
            dest.Saldos = [];

            dest.Saldos.Add(new AddSaldosCommand
            {
                barra = src.prdSkuProduto.prdSkuCodigoBarras.FirstOrDefault()?.codigoBarra.TrimEndIfNotNull()?.ToUpper(),
                Local = "",
                Quantidade = ((int?)src.qtdeEstoque).ToString()
            });
        }
    }
}
