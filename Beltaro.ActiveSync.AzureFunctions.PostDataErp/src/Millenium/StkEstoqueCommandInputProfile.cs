/*
 * Turns a stock query item into an add-stock command input with a single balance entry. The member
 * map sets both flags to false and derives the branch code from the deposit's first store.
 * AfterMapEstoque then builds the balance list from the SKU barcode and the stock quantity.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class StkEstoqueCommandInputProfile : Profile
    {
        public StkEstoqueCommandInputProfile()
        {
            AllowNullCollections = true;
            
            StkEstoqueViewMap();
        }
        
        private void StkEstoqueViewMap()
        {
            // codigoFilial takes the first store code of the deposit, trims it and passes it
            // through TruncateToString with a limit of 10.
            CreateMap<StkEstoqueRequestQuery.Item, AddStkEstoqueCommandInput>()
                // Filled by the AfterMap steps.
                .ForMember(d => d.Saldos, opt => opt.Ignore())
                .ForMember(d => d.IndicaProdSemCadastro, opt => opt.MapFrom(s => false))
                .ForMember(d => d.IndicaIgnoraEmpenho, opt => opt.MapFrom(s => false))
                .ForMember(d => d.codigoFilial, opt => opt.MapFrom(s => s.stkDeposito.ljvLojas.FirstOrDefault().codLoja.Trim().TruncateToString(10)))
                .AfterMap(AfterMapEstoque);
        }


        private void AfterMapEstoque(StkEstoqueRequestQuery.Item src, AddStkEstoqueCommandInput dest)
        {
            dest.Saldos = new System.Collections.Generic.List<AddSaldosCommand>();
            // The cast to int? drops any fractional quantity, so 12.7 is sent as "12", and a null
            // quantity becomes an empty string. The barcode is uppercased but not trimmed.
            dest.Saldos.Add(new AddSaldosCommand
            {
                barra = src.prdSkuProduto.prdSkuCodigoBarras?.FirstOrDefault()?.codigoBarra?.ToUpper(),
                Quantidade = ((int?)src.qtdeEstoque).ToString(),
                Local = "",
            });
        }
    }
} 
