/*
 * Defines the AutoMapper maps that turn an add-sale command and its item commands into Venda and
 * VendasConsumivel entities, and turn those entities back into query results. The sale map
 * converts its item collection through the item map, so one Map call on an AddVendaCommand builds
 * the whole entity tree. Almost every numeric total, commission and discount on both entities
 * starts at zero. A few values are copied from the command, and both transfer dates come from the
 * local clock at mapping time. Each map also calls ReverseMap, so AutoMapper registers the
 * opposite direction too.
 */
using System;
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles
{
    public class VendaConsumivelProfile : Profile
    {
        public VendaConsumivelProfile()
        {
            // Members that are not configured here are matched by AutoMapper's name convention.
            CreateMap<AddVendaCommand, Venda>()
                .ForMember(d => d.VendasConsumivels, o => o.MapFrom(s => s.AddVendaConsumivelCommands))
                .ForMember(d => d.DataParaTransferencia, o => o.MapFrom(s => DateTime.Now))
                .ForMember(d => d.Desconto, o => o.MapFrom(s => s.Desconto ?? 0))
                .ForMember(d => d.Encargo, o => o.MapFrom(s => s.Encargo ?? 0))
                .ForMember(d => d.ValorIpi, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcentagemAcerto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.EntregaAceitavel, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.Prioridade, o => o.MapFrom(s => 0))
                .ForMember(d => d.DescontoSobre1, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoSobre2, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoSobre3, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoSobre4, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotBrutoEntregue, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotQtdeEntregueTerc, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotValorEntregueTerc, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.Recargo, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotEntregueMoedaPadrao, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.IndicaLocalSeparacao, o => o.MapFrom(s => 0))
                .ForMember(d => d.IndicadorVenda, o => o.MapFrom(s => string.Empty))
                .ForMember(d => d.TipoRateio, o => o.MapFrom(s => (byte)0))
                .ForMember(d => d.DescontoBruto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoBruto1, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoBruto2, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoBruto3, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoBruto4, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoEncargoItem, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcDesconto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcDescontoBruto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcDescontoCondPgto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcEncargo, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoCondPgto, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ComissaoValor, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ComissaoValorGerente, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorAntecipacao, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.IndicaTransferencia, o => o.MapFrom(s => s.IndicaTransferencia))
                .ForMember(d => d.Comissao, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ComissaoGerente, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotQtdeEntregue, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotQtdeEmbalada, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotQtdeDevolvida, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotQtdeCancelada, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotValorEntregue, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotValorCancelado, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.TotValorDevolvido, o => o.MapFrom(s => (decimal)0))
                .ReverseMap();

            // Builds each sale item. The quantities to deliver and the original quantity come from
            // the command, and the delivered, returned, cancelled, price and value fields start at
            // zero.
            CreateMap<AddVendaConsumivelCommand, VendasConsumivel>()
                .ForMember(d => d.LimiteEntrega, o => o.MapFrom(s => s.LimiteEntrega))
                .ForMember(d => d.DataParaTransferencia, o => o.MapFrom(s => DateTime.Now))
                .ForMember(d => d.Entrega, o => o.MapFrom(s => DateTime.Now))
                .ForMember(d => d.QtdeOriginal, o => o.MapFrom(s => s.QtdeOriginal ?? 0))
                .ForMember(d => d.QtdeEntregue, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.QtdeEntregar, o => o.MapFrom(s => s.QtdeEntregar ?? 0))
                .ForMember(d => d.QtdeDevolvida, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.QtdeCancelada, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.Preco, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoItem, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.DescontoPromocaoItem, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.Ipi, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorOriginal, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorEntregar, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorEntregue, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorDevolvido, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorCancelado, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.EntregueMoedaPadrao, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.QtdeLiquida, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ValorLiquido, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.FatorConversaoCliente, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ComissaoItem, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.ComissaoItemGerente, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.LicenciadoRoyalties, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.PorcentagemItemRateio, o => o.MapFrom(s => (decimal)0))
                .ForMember(d => d.NumeroEntrega, o => o.MapFrom(s => string.Empty))
                .ReverseMap();

            // This map relies on name matching alone and has no member rules.
            CreateMap<VendasConsumivel, VendaItemConsumivelResult>()
                .ReverseMap();

            // Maps a stored sale to its VendaConsumivel view. The differently named item
            // collection is wired explicitly, and each element is converted with the registered
            // map for its type.
            CreateMap<Venda, VendaConsumivel>()
                .ForMember(d => d.VendaConsumivelItens, o => o.MapFrom(s => s.VendasConsumivels))
                .ReverseMap();
        }
    }
}
