/*
 * Part of an AutoMapper profile: turns a sale line view into an invoice item command for the
 * sale's model 65 documents. Item fields come from the line and its SKU. The line's tax list is
 * mapped through the running mapper, so the profile's configuration must also map
 * LjvAtendimentoImpostoView lists to AddLojaNotaFiscalImpostoCommand lists.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Registers the map from a point-of-sale sale line to the back-office fiscal invoice item
        /// command, used for the model 65 documents of a sale.
        /// </summary>
        private void LjvAtendimentoItemViewModelo65Map()
        {
            // The barcode is the SKU's first barcode. Because MapFrom takes an expression here,
            // AutoMapper guards the null chain, so a SKU with no barcodes leaves CodigoBarra at
            // its default instead of throwing. ValorDescontos and ValorEncargos take the line's
            // prorated share of subtotal discount and surcharge, while DescontoItem carries the
            // item's own discount. Insurance and its proration are always 0. ObsItem and
            // PesoLiquido stay unset.
            _ = CreateMap<LjvAtendimentoItemView, AddLojaNotaFiscalItemCommand>()
                .ForMember(d => d.ClassificacaoFiscal, opt => opt.MapFrom(s => s.CodClassifFiscal))
                .ForMember(d => d.CodigoBarra, opt => opt.MapFrom(s => s.PrdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault().CodigoBarra))
                .ForMember(d => d.CodigoFiscalOperacao, opt => opt.MapFrom(s => s.CodCfop))
                .ForMember(d => d.CodigoItem, opt => opt.MapFrom(s => s.PrdSkuProduto.CodSku))
                .ForMember(d => d.DescontoItem, opt => opt.MapFrom(s => s.DescontoItem))
                .ForMember(d => d.DescricaoItem, opt => opt.MapFrom(s => s.PrdSkuProduto.DescSku))
                .ForMember(d => d.ItemNfe, opt => opt.MapFrom(s => s.SeqItem))
                .ForMember(d => d.LojaNotaFiscalImpostos, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<LjvAtendimentoImpostoView>, List<AddLojaNotaFiscalImpostoCommand>>(src.LjvAtendimentoImpostos)))
                .ForMember(d => d.ObsItem, opt => opt.Ignore())
                .ForMember(d => d.PesoLiquido, opt => opt.Ignore())
                .ForMember(d => d.PorcentagemItemRateio, opt => opt.MapFrom(s => s.PorcentagemItemRateio))
                .ForMember(d => d.PrecoUnitario, opt => opt.MapFrom(s => s.PrecoUnitario))
                .ForMember(d => d.QtdeItem, opt => opt.MapFrom(s => s.QtdeItem))
                .ForMember(d => d.TributIcms, opt => opt.MapFrom(s => s.TributIcms))
                .ForMember(d => d.ValorAproxImpostos, opt => opt.MapFrom(s => s.VlrAproxImpostos))
                .ForMember(d => d.ValorDescontos, opt => opt.MapFrom(s => s.ValorDescontoSubtotalRateio))
                .ForMember(d => d.ValorEncargos, opt => opt.MapFrom(s => s.ValorAcrescimoSubtotalRateio))
                .ForMember(d => d.ValorFrete, opt => opt.MapFrom(s => s.ValorFrete))
                .ForMember(d => d.ValorRateioFrete, opt => opt.MapFrom(s => s.ValorRateioFrete))
                .ForMember(d => d.ValorRateioSeguro, opt => opt.MapFrom(s => 0))
                .ForMember(d => d.ValorSeguro, opt => opt.MapFrom(s => 0));
        }
    }
}
