using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Base;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
	public partial class LojaVendaCommandInputProfiler : Profile
	{
		/// <summary>
		/// Registers the map from a sale item view to the line-item command; being in a partial
		/// Profile, it only takes effect if the constructor calls it.
		/// </summary>
		void LjvAtendimentoItemView() 
		{
            // PrecoLiquido is gross price less item discount, e.g. 50 − 5 = 45; a cancelled item
            // moves its quantity to QtdeCancelada. AliquotaICMS takes the rate and ValorIpi the
            // amount of the first tax row whose description matches exactly, else 0.
            // Ignored members stay at their defaults here and must be set by later steps. MapFrom
            // paths with FirstOrDefault take only the first barcode and first salesperson, and
            // AutoMapper yields null rather than throwing when a collection is empty.
            CreateMap<LjvAtendimentoItemView,AddLojaVendaProdutoCommand>()
                .ForMember(d => d.AliquotaICMS,opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "ICMS").TaxaImposto ?? 0))
                .ForMember(d => d.CodigoBarra,opt => opt.MapFrom(s => s.PrdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra))
                .ForMember(d => d.CodigoVendedor,opt => opt.MapFrom(s => s.LjvAtendimentoItemVendedores.FirstOrDefault().LjvAtendimentoVendedor.LjvVendedor.CodVendedor))
                .ForMember(d => d.Comissao,opt => opt.MapFrom(s => 0))
                .ForMember(d => d.Custo,opt => opt.MapFrom(s => s.CustoMedio ?? 0))
                .ForMember(d => d.DescontoItem,opt => opt.MapFrom(s => s.DescontoItem ?? 0))
                .ForMember(d => d.Item,opt => opt.MapFrom(s => s.SeqItem))
                .ForMember(d => d.PrecoLiquido,opt => opt.MapFrom(s => (s.PrecoBrutoItem ?? 0) - (s.DescontoItem ?? 0)))
                .ForMember(d => d.Qtde,opt => opt.MapFrom(s => s.ItemCancelado ? 0 : (int)s.QtdeItem))
                .ForMember(d => d.QtdeCancelada,opt => opt.MapFrom(s => s.ItemCancelado ? (int)s.QtdeItem : 0))
                .ForMember(d => d.ValorIpi,opt => opt.MapFrom(s => s.LjvAtendimentoImpostos.FirstOrDefault(i => i.LcfImposto.DescImposto == "IPI").ValorImposto ?? 0))
                .ForMember(d => d.VendaTrocaOMS,opt => opt.Ignore())
                .ForMember(d => d.VendaTrocaOrigem, opt => opt.MapFrom(s => s.LojaVendaTrocaOrigem))
                .ForMember(d => d.ItemExcluido,opt => opt.MapFrom(s => s.ItemCancelado));
        }
	}
}
