/*
 * Registers an AutoMapper map that turns a store sale view (LjvAtendimentoView) into the ERP
 * InputData payload. On each Map call, AutoMapper first runs the two BeforeMap helpers in order,
 * then fills the members, and then runs the three AfterMap helpers in order. Most members copy
 * codes from related records, put zero in place of null totals, or set fixed values. Nested data
 * (client, intermediary, items, payments, fiscal documents) goes through context.Mapper, so maps
 * for those types must be registered in the same configuration.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Constant;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Neo4j.Enumerator;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// Only registers the map. None of the lambdas run here; they run later, on every Map call that
    /// uses this configuration.
    /// </summary>
    private void LjvAtendimentoViewMap()
    {
        // The catch covers only errors raised while the map is being registered. An exception
        // thrown by a lambda during a later Map call is not caught here.
        try
        {
            // DocFiscalNfeNfce and DocFiscalCfeSat are ignored so that the AfterMap helpers can
            // set them without member mapping overwriting them. Expression-form MapFrom chains
            // such as s.LjvCaixaCtrl.LjvTerminal.CodTerminal give the default value when a link is
            // null. The lambdas that take context get no such protection. NullSubstitute(0) writes
            // 0 when the source value is null. CodigoVendedor takes only the first listed seller.
            // For example, AtendimentoCanceladoEcf true gives CanceladoFiscal 1.
            CreateMap<LjvAtendimentoView, InputData>()
           // Filled by the AfterMap steps.
           .ForMember(d => d.DocFiscalNfeNfce, opt => opt.Ignore())
           .ForMember(d => d.DocFiscalCfeSat, opt => opt.Ignore())
           .BeforeMap((src, dest) => BeforeMapAjustaFormaPgto(src, dest))
           .BeforeMap((src, dest) => BeforeMapAjustaSkuCodigoBarras(src, dest))
           .ForMember(d => d.CanceladoFiscal, opt => opt.MapFrom(s => s.AtendimentoCanceladoEcf ? 1 : 0))
           .ForMember(d => d.Cliente, opt => opt.MapFrom((src, dest, c, context) =>
           {
               // A client is sent only when a CPF/CNPJ exists. A missing CrmPfj or a null CnpjCpf
               // both leave Cliente null.
               if (src.CrmPfj?.CnpjCpf == null)
                   return null;

               // Needs a registered map from the CrmPfj type to AddClientesVarejoCommand.
               return context.Mapper.Map<AddClientesVarejoCommand>(src.CrmPfj);
           }))
           .ForMember(d => d.CodCaixaVendedor, opt => opt.MapFrom(s => s.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor))
           .ForMember(d => d.CodigoFilial, opt => opt.MapFrom(s => s.TbcFilial.CodigoFilial))
           .ForMember(d => d.CodigoTabPreco, opt => opt.MapFrom(s => s.PrdTabelaPreco.CodTabelaPreco))
           .ForMember(d => d.CodigoVendedor, opt => opt.MapFrom(s => s.LjvAtendimentoVendedores.FirstOrDefault().LjvVendedor.CodVendedor))
           .ForMember(d => d.Comissao, opt => opt.NullSubstitute(0))
           .ForMember(d => d.CpfcnpjCliente, opt => opt.MapFrom(s => s.CrmPfj.CnpjCpf))
           .ForMember(d => d.Data, opt => opt.MapFrom(s => s.DataAtendimento))
           .ForMember(d => d.DataHoraCancelamento, opt => opt.MapFrom(s => s.DataHoraCancelamento))
           .ForMember(d => d.Desconto, opt => opt.NullSubstitute(0))
           .ForMember(d => d.DescontoPgto, opt => opt.MapFrom(s => 0))
           .ForMember(d => d.DescontoPgtoCanc, opt => opt.MapFrom(s => 0))
           .ForMember(d => d.Digitacao, opt => opt.MapFrom(s => s.HoraFim ?? s.DataAtendimento))
           .ForMember(d => d.DocFiscalEcf, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map(src.LjvDocFiscalEcf, i)))
           .ForMember(d => d.GerenteLoja, opt => opt.MapFrom(s => s.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor))
           .ForMember(d => d.GerentePeriodo, opt => opt.MapFrom(s => s.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor))
           .ForMember(d => d.IdAtendimento, opt => opt.MapFrom(s => s.IdAtendimento))
           .ForMember(d => d.Intermediador, opt => opt.MapFrom((src, dest, i, context) =>
           {
               // Same rule as Cliente: with no intermediary record, or no CNPJ on it,
               // Intermediador stays null.
               if (src.TbcIntermediadorTransacao?.CnpjIntermediador == null)
                   return null;

               // Needs a registered map from the TbcIntermediadorTransacao type to
               // AddIntermediadorCommand.
               return context.Mapper.Map<AddIntermediadorCommand>(src.TbcIntermediadorTransacao);
           }))
           .ForMember(d => d.LojaVendaProduto, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<LjvAtendimentoItemView>, List<AddLojaVendaProdutoCommand>>(src.LjvAtendimentoItems)))
           .ForMember(d => d.OperacaoVenda, opt => opt.MapFrom(s => s.LjvOperacaoVenda.CodOperacao))
           .ForMember(d => d.PeriodoFechamento, opt => opt.MapFrom(s => "01"))
           .ForMember(d => d.QtdeTotal, opt => opt.NullSubstitute(0))
           .ForMember(d => d.QtdeTrocaTotal, opt => opt.NullSubstitute(0))
           .ForMember(d => d.Terminal, opt => opt.MapFrom(s => s.LjvCaixaCtrl.LjvTerminal.CodTerminal))
           .ForMember(d => d.TotalVenda, opt => opt.NullSubstitute(0))
           .ForMember(d => d.TotalQtdeCancelada, opt => opt.NullSubstitute(0))
           .ForMember(d => d.ValorCancelado, opt => opt.NullSubstitute(0))
           .ForMember(d => d.ValorFrete, opt => opt.NullSubstitute(0))
           .ForMember(d => d.ValorIpi, opt => opt.NullSubstitute(0))
           .ForMember(d => d.ValorTroca, opt => opt.NullSubstitute(0))
           .ForMember(d => d.ValorVendaProd, opt => opt.NullSubstitute(0))
           .ForMember(d => d.VendaParcelas, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<LjvAtendimentoPgtoView>, List<AddVendaParcelasCommand>>(src?.LjvAtendimentoPgtos)))
           .ForMember(d => d.VendaPromocao, opt => opt.Ignore())
           .ForMember(d => d.LxTipoAtendimento, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<TipoAtendimentoEnum>(src.LxTipoAtendimento.Codigo)))
           .AfterMap((src, dest, context) => AfterMapDocumentoFiscalNfeNfce(src, dest, context))
           .AfterMap((src, dest, context) => AfterMapDocFiscalCfeSat(src, dest, context))
           .AfterMap((src, dest) => AfterMapAjusteCancelamentoInutilizacao(src, dest));
        }
        catch (ValidationException ex)
        {
            // Puts the "Erro de validação: " prefix on the message and keeps the original
            // exception as InnerException, so its details are not lost.
            throw new InvalidOperationException("Erro de validação: " + ex.Message, ex);
        }
    }
}
