/*
 * Converts sale-related command objects into the persistence entities for a store sale once this
 * AutoMapper profile is added to a mapper configuration. These entities are the payment and header
 * rows, intermediaries, retail customers, product lines, sellers, exchanges and their origins,
 * installments, card data and installment logs. Properties not configured here are matched by
 * name. Many target fields get fixed constants instead of command values, and every
 * DataParaTransferencia is stamped with the local clock at the moment each object is mapped, not
 * when the profile is built.
 */
using System;
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;


namespace Beltaro.TeltaRen.Domain.Profiles
{
    public class LojaVendaProfile : Profile
    {
        public LojaVendaProfile()
        {
            // Data keeps only its date part, so a command dated 2:35 PM maps to midnight of that
            // day. CodFormaPgto is always "##", Fator is always 0 and VendaFinalizada is always
            // true, whatever the command carries.
            CreateMap<AddLojaVendaCommand, LojaVendaPgto>()
                .ForMember(x => x.Data, map => map.MapFrom(x => x.Data.Date))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now))
                .ForMember(x => x.Digitacao, map => map.MapFrom(x => x.Digitacao))
                .ForMember(x => x.CaixaVendedor, map => map.MapFrom(x => x.CodCaixaVendedor))
                .ForMember(x => x.CodFormaPgto, map => map.MapFrom(x => "##"))
                .ForMember(x => x.Fator, map => map.MapFrom(x => 0))
                .ForMember(x => x.VendaFinalizada, map => map.MapFrom(x => true))
                .ForMember(x => x.TotalVenda, map => map.MapFrom(x => x.TotalVenda));


            // The same TotalVenda value feeds both ValorTiket and ValorPago, so a sale mapped here
            // is recorded as fully paid. ValorVendaBruta comes from ValorVendaProd, and
            // PeriodoFechamento is the fixed string "1".
            CreateMap<AddLojaVendaCommand, LojaVendum>()
                .ForMember(x => x.DataVenda, map => map.MapFrom(x => x.Data.Date))
                .ForMember(x => x.QtdeItem, map => map.MapFrom(x => x.QtdeTotal))
                .ForMember(x => x.DataDigitacao, map => map.MapFrom(x => x.Digitacao))
                .ForMember(x => x.PeriodoFechamento, map => map.MapFrom(x => "1"))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now))
                .ForMember(x => x.ValorVendaBruta, map => map.MapFrom(x => x.ValorVendaProd))
                .ForMember(x => x.ValorTiket, map => map.MapFrom(x => x.TotalVenda))
                .ForMember(x => x.TerminalPgto, map => map.MapFrom(x => x.Terminal))
                .ForMember(x => x.TicketImpresso, map => map.MapFrom(x => true))
                .ForMember(x => x.Fator, map => map.MapFrom(x => 0))
                .ForMember(x => x.ValorPago, map => map.MapFrom(x => x.TotalVenda));

            // ReverseMap also registers the entity-to-command direction. In the command-to-entity
            // direction, new intermediaries are always active and flagged to be sent.
            CreateMap<AddIntermediadorCommand, LojaIntermediadoresTransacao>()
                .ForMember(x => x.Cnpj, map => map.MapFrom(x => x.CnpjIntermediador))
                .ForMember(x => x.EnviaLojaVarejo, map => map.MapFrom(x => true))
                .ForMember(x => x.Inativo, map => map.MapFrom(x => false))
                .ReverseMap();

            CreateMap<AddIntermediadorCommand, LojaIntermediadoresTransacaoFilial>()
                .ReverseMap();

            // The name is trimmed and then cut to at most 40 characters. A name that is 45
            // characters after trimming keeps its first 40; a 30-character name is stored whole.
            CreateMap<AddClientesVarejoCommand, ClientesVarejo>()
                .ForMember(x => x.CodigoCliente, map => map.MapFrom(x => x.CodigoTerceiro))
                .ForMember(x => x.ClienteVarejo, map => map.MapFrom(x => x.NomeTerceiro.Trim().Length > 40 ? x.NomeTerceiro.Trim().Substring(0, 40) : x.NomeTerceiro.Trim()))
                .ForMember(x => x.CpfCgc, map => map.MapFrom(x => x.CnpjCpf))
                .ReverseMap();

            // ValorTotal is computed as PrecoLiquido times Qtde, so a price of 12.50 and a
            // quantity of 3 give 37.50. Item is written as text left-padded to four digits, so 7
            // becomes "0007". A null Custo becomes 0.
            CreateMap<AddLojaVendaProdutoCommand, LojaVendaProduto>()
                .ForMember(x => x.ValorTotal, map => map.MapFrom(x => x.PrecoLiquido * x.Qtde))
                .ForMember(x => x.ItemExcluido, map => map.MapFrom(x => false))
                .ForMember(x => x.NaoMovimentaEstoque, map => map.MapFrom(x => false))
                .ForMember(x => x.IndicaEntregaFutura, map => map.MapFrom(x => false))
                .ForMember(x => x.Item, map => map.MapFrom(x => x.Item.ToString().PadLeft(4, '0')))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now))
                .ForMember(x => x.Ipi, map => map.MapFrom(x => x.ValorIpi))
                .ForMember(x => x.Custo, map => map.MapFrom(x => x.Custo ?? 0))
                .ForMember(x => x.FatorDescontoVenda, map => map.MapFrom(x => 0))
                .ForMember(x => x.FatorVendaLiq, map => map.MapFrom(x => 1));

            // The product-line command also yields a seller row. Its seller code comes from
            // CodigoVendedor, with TipoVendedor fixed at 1 and Ausente set to false.
            CreateMap<AddLojaVendaProdutoCommand, LojaVendaVendedore>()
                .ForMember(x => x.Vendedor, map => map.MapFrom(x => x.CodigoVendedor))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now))
                .ForMember(x => x.TipoVendedor, map => map.MapFrom(x => 1))
                .ForMember(x => x.Ausente, map => map.MapFrom(x => false));

            // Qtde and QtdeCancelada are stored as absolute values, so a returned quantity of -2
            // becomes 2. Unlike the product-line map, FatorVendaLiq is not set here.
            CreateMap<AddLojaVendaProdutoCommand, LojaVendaTroca>()
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now))
                .ForMember(x => x.NaoMovimentaEstoque, map => map.MapFrom(x => false))
                .ForMember(x => x.IndicaEntregaFutura, map => map.MapFrom(x => false))
                .ForMember(x => x.ItemExcluido, map => map.MapFrom(x => false))
                .ForMember(x => x.Item, map => map.MapFrom(x => x.Item.ToString().PadLeft(4, '0')))
                .ForMember(x => x.Qtde, map => map.MapFrom(x => Math.Abs(x.Qtde)))
                .ForMember(x => x.QtdeCancelada, map => map.MapFrom(x => Math.Abs(x.QtdeCancelada)))
                .ForMember(x => x.Ipi, map => map.MapFrom(x => x.ValorIpi))
                .ForMember(x => x.Custo, map => map.MapFrom(x => x.Custo ?? 0))
                .ForMember(x => x.FatorDescontoVenda, map => map.MapFrom(x => 0));

            // Only the date part of DataVendaOrigem is kept. ItemOrigem is padded to four digits
            // in the same way as Item, so it lines up with the stored item codes.
            CreateMap<VendaTrocaOrigemCommand, LojaVendaTrocaOrigem>()
                .ForMember(x => x.CodigoFilialOrigem, map => map.MapFrom(x => x.CodigoFilialOrigem))
                .ForMember(x => x.DataVendaOrigem, map => map.MapFrom(x => Convert.ToDateTime(x.DataVendaOrigem.Date)))
                .ForMember(x => x.ItemOrigem, map => map.MapFrom(x => x.ItemOrigem.ToString().PadLeft(4, '0')))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now));


            // Parcela is padded to two digits, so 3 becomes "03" while 12 stays "12".
            CreateMap<AddVendaParcelasCommand, LojaVendaParcela>()
                .ForMember(x => x.Parcela, map => map.MapFrom(x => x.Parcela.ToString().PadLeft(2, '0')))
                .ForMember(x => x.DataParaTransferencia, map => map.MapFrom(x => DateTime.Now));


            // These mappings rely entirely on name matching in both directions.
            CreateMap<AddVendaParcelasMFECommand, LojaVendaParcelasMfe>()
               .ReverseMap();

            CreateMap<LojaVendaDadosCartaoCommand, LojaVendaDadosCartao>()
               .ReverseMap();

            CreateMap<AddLojaVendaParcelasLogCommand, LojaVendaParcelaLog>()
               .ReverseMap();
        }
    }
}
