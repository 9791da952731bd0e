/*
 * Provides AutoMapper member options for turning an inbound invoice view
 * (LnfNotaFiscalEntradaView) into an EntradasCommand. Each static method takes the configuration
 * for one destination member and either ignores it or gives it a source expression, in the shape
 * ForMember expects. The methods share no state, so they can be attached in any order. Most of
 * them ignore a member or copy a source property as is. A few derive a value from
 * ProtocoloCancelamento, from the item collection, or through another map in the same
 * configuration.
 */
using System;
using System.Linq;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP
{
    public partial class EntradasCommandProfile : Profile
    {
        // Qtde de Itens
        private static void IgnoreQtdeItens(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, int?> opt)
        {
            // Ignore makes AutoMapper skip this member and stop reporting it as unmapped during
            // configuration validation. The member keeps whatever the EntradasCommand already
            // holds, which is the default on a new instance.
            opt.Ignore();
        }

        // Valor da Mercadoria
        private static void IgnoreValorMercadoria(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, decimal?> opt)
        {
            opt.Ignore();
        }

        // Cancelada
        private static void IgnoreCancelada(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, bool?> opt)
        {
            opt.Ignore();
        }

        // Valor Imposto Terceiro
        private static void MapValorImpostoTerceiro(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, decimal?> opt)
        {
            // A null ValorImpostoAgregado becomes 0 instead of null, so the command never carries
            // a missing value here. For example, null gives 0 and 12.50 gives 12.50.
            opt.MapFrom(s => s.ValorImpostoAgregado ?? 0);
        }

        // Valor Despesa Acessória Mercadoria
        private static void IgnoreValorDespesaAcessoriaMercadoria(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, decimal?> opt)
        {
            opt.Ignore();
        }

        // Chave de Acesso a NFe
        private static void IgnoreChaveAcessoNfe(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, byte?> opt)
        {
            opt.Ignore();
        }

        // Valor Frete Mercadoria
        private static void IgnoreValorFreteMercadoria(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, decimal?> opt)
        {
            opt.Ignore();
        }

        // Qtde de Itens
        private static void IgnoreQtdeItensEntrada(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, int?> opt)
        {
            // Has the same effect as IgnoreQtdeItens and fits any int? member of EntradasCommand.
            opt.Ignore();
        }

        // DeleteFlag
        private static void MapDeleteFlag(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, bool> opt)
        {
            // True whenever ProtocoloCancelamento holds any non-whitespace text. Null, empty or
            // all-blank values give false, so this flag always agrees with the condition used by
            // the two sum mappings below.
            opt.MapFrom(s => !String.IsNullOrWhiteSpace(s.ProtocoloCancelamento));
        }

        // Data Cancelamento
        private static void MapDataCancelamento(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, DateTime?> opt)
        {
            // Copies the cancellation timestamp unchanged, so a null source stays null.
            opt.MapFrom(s => s.DataHoraCancelamento);
        }

        private static void MapSomaQtdeItem(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, int?> opt)
        {
            // Items are summed only when ProtocoloCancelamento has text; otherwise the result is 0
            // whatever the items hold. For example, a protocol with items whose QtdeItem values
            // are 2 and 3 gives 5, while a blank protocol gives 0. An empty item list also gives
            // 0.
            opt.MapFrom(s =>
                String.IsNullOrWhiteSpace(s.ProtocoloCancelamento)
                ? 0
                : s.LnfNotaFiscalItemEntradas.Sum(i => i.QtdeItem));
        }

        private static void MapSomaValorItem(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, decimal?> opt)
        {
            // Same protocol rule as MapSomaValorItem's neighbour above, but each null ValorItem
            // counts as 0. For example, a protocol with items 10.00 and null gives 10.00, while no
            // protocol gives 0.
            opt.MapFrom(s =>
                String.IsNullOrWhiteSpace(s.ProtocoloCancelamento)
                ? 0
                : s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorItem ?? 0));
        }

        // IsentoIcmsFrete
        private static void IgnoreIsentoIcmsFrete(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, bool?> opt)
        {
            opt.Ignore();
        }

        // ValorDespesaAcessMerc
        private static void IgnoreValorDespesaAcessMerc(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, int?> opt)
        {
            // The type argument must match the destination member's type for ForMember to accept
            // it. That is why this option is typed int? while the similarly named
            // IgnoreValorDespesaAcessoriaMercadoria is typed decimal?.
            opt.Ignore();
        }

        // DataCancelamento
        private static void IgnoreDataCancelamento(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, DateTime?> opt)
        {
            // Skips the member it is attached to, whereas MapDataCancelamento fills a DateTime?
            // member from DataHoraCancelamento. Which of the two applies depends on the ForMember
            // call that uses it.
            opt.Ignore();
        }

        private static void MapNfDanfeChave(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.MapFrom(s => s.NfDanfeChave);
        }

        private static void MapProtocoloAutorizacao(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.MapFrom(s => s.ProtocoloAutorizacao);
        }

        // DataAutorizacao
        private static void MapDataAutorizacao(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, DateTime?> opt)
        {
            // The source property name differs from the destination name, so it is mapped
            // explicitly. A null timestamp stays null.
            opt.MapFrom(s => s.DataHoraAutorizacaoNfe);
        }

        // ProtocoloCancelamento
        private static void MapProtocoloCancelamento(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.MapFrom(s => s.ProtocoloCancelamento);
        }

        // StatusId
        private static void MapStatusId(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, short?> opt)
        {
            // Uses the four-argument resolver so it can reach context.Mapper. That call needs a
            // StatusNfe to StatusNfeEnum map registered in the same configuration, or it fails
            // when mapping runs. The resulting enum's underlying number is then cast to short for
            // StatusId.
            opt.MapFrom((src, dest, i, context) =>
            {
                return (short)context.Mapper.Map<StatusNfe, StatusNfeEnum>(src.LxStatusNfe.Codigo);
            });
        }

        // MotivoCancelamento
        private static void MapMotivoCancelamento(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.MapFrom(s => s.MotivoCancelamento);
        }

        // Identificador NFe
        private static void IgnoreIdentificadorNfe(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // ContingenciaInicio
        private static void IgnoreContingenciaInicio(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, DateTime?> opt)
        {
            opt.Ignore();
        }

        // ObsNotaFiscalFisco
        private static void MapObsNotaFiscalFisco(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.MapFrom(s => s.ObsNotaFiscalFisco);
        }

        // ChaveAcesso
        private static void IgnoreChaveAcesso(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // IsMerc
        private static void IgnoreIsMerc(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, DateTime?> opt)
        {
            // Ignored like its neighbours, typed DateTime? to match the destination member it is
            // attached to.
            opt.Ignore();
        }

        // Observacao
        private static void IgnoreObservacao(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // ObsTextoComplemento
        private static void IgnoreObsTextoComplemento(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // DtEmissaoDevolucao
        private static void IgnoreDtEmissaoDevolucao(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // DtDataFatura
        private static void IgnoreDtDataFatura(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }

        // TpNotaFiscalEntrada
        private static void IgnoreTpNotaFiscalEntrada(IMemberConfigurationExpression<LnfNotaFiscalEntradaView, EntradasCommand, string> opt)
        {
            opt.Ignore();
        }
    }
}
