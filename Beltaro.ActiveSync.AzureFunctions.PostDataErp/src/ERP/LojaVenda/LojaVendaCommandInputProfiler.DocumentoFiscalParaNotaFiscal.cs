/*
 * Builds an AddLojaNotaFiscalCommand for one fiscal document of a store sale, combining header
 * data from the sale view with fields from the document view and mapping the items through the
 * context's mapper. A cancelled document keeps its identifying data, but its money and quantity
 * totals become zero, and the cancelled amounts move into QtdeCancelada and ValorCancelado. The
 * three static helpers after it each change a command that already exists: they swap in
 * inutilization data, spread surcharges onto items, or rewrite the freight modality.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    private static AddLojaNotaFiscalCommand MapearDocumentoFiscalParaNotaFiscal(
        LjvAtendimentoView src,
        LjvAtendimentoDocFiscalView docFiscal,
        ResolutionContext context)
    {
        // Both cancellation codes count as cancelled, so both the normal and the late cancellation
        // zero the totals below.
        var isCanceled = (docFiscal.LxStatusNf.Codigo is StatusNf.Cancelado or StatusNf.CANCELADA_EXTEMPORANEA);
        // The mapped status is used twice: it fills StatusNfe, and NFE_INUTILIZADA makes
        // DataCancelamento and ProtocoloCancelamentoNfe read the inutilization fields.
        var statusNfe = context.Mapper.Map<StatusNf, StatusNfeEnum>(docFiscal.LxStatusNf.Codigo);

        string freteAPagar = null;
        // The switch compares the enum member name, so the remitter and recipient modalities trade
        // sides, and any other name is passed through unchanged.
        switch (docFiscal.LxModalidadeFrete.Codigo.ToString())
        {
            case "POR_CONTA_DO_REMETENTE_CIF":
            case "POR_CONTA_DO_DESTINATARIO":
                freteAPagar = "POR_CONTA_DO_EMITENTE";
                break;
            case "POR_CONTA_DO_EMITENTE":
                freteAPagar = "POR_CONTA_DO_DESTINATARIO";
                break;
            default:
                freteAPagar = docFiscal.LxModalidadeFrete.Codigo.ToString();
                break;
        }

        // Item totals count only items whose ItemCancelado is false, while LojaNotaFiscalItens
        // keeps items whose ItemCanceladoEcf is false. For example, with active items of 100 and
        // 50, a discount of 10 and a surcharge of 5, ValorTotal is 100 + 50 - 10 + 5 = 145. On a
        // cancelled document, ValorTotal becomes 0 and ValorCancelado becomes 145.
        var lojaNotaFiscal = new AddLojaNotaFiscalCommand()
        {
            ChaveNfe = docFiscal.ChaveAcesso,
            CnpjCpfTerceiro = src.CrmPfj?.CnpjCpf,
            CodigoTerceiro = src.CrmPfj?.CodigoPfj != null ? src.CrmPfj?.CodigoPfj.Trim() : src.CrmPfj?.CodigoPfj,  
            CodigoFilial = src.TbcFilial?.CodigoFilial,
            DataAutorizacaoNfe = docFiscal.DataHoraAutorizacao,
            DataCancelamento = statusNfe.Equals(StatusNfeEnum.NFE_INUTILIZADA) ? docFiscal.DataHoraInutilizacao : docFiscal.DataHoraCancelamento,
            Desconto = isCanceled ? 0 : src.ValorDescontoSubtotal,
            Encargo = isCanceled ? 0 : src.ValorAcrescimoSubtotal,
            FinEmissaoNfe = FinEmissaoNfe.N_FE_NORMAL.ToString(),
            Frete = isCanceled ? 0 : src.LjvAtendimentoItems.Sum(i => i.ValorFrete) ?? 0,
            FreteAPagar = freteAPagar,
            IdOperacaoFinalidade = 2199999,
            IndicaConsumidorFinal = true,
            IndicaPresencaComprador = IndicaPresencaComprador.OPERACAO_NAO_PRESENCIAL_PELA_INTERNET.ToString(),
            InformacaoComplementar = "",
            MotivoCancelamentoNfe = src.LjvMotivoCancelamento?.DescMotivoCancelamento,
            MovimentaEstoque = true,
            NfNumero = docFiscal.NumeroDocumento.ToString(),
            NotaCancelada = isCanceled,
            PesoBruto = 0,
            PesoLiquido = 0,
            ProtocoloAutorizacaoNfe = docFiscal.ProtocoloAutorizacao,
            ProtocoloCancelamentoNfe = statusNfe.Equals(StatusNfeEnum.NFE_INUTILIZADA) ? docFiscal.ProtocoloInutilizacao : docFiscal.ProtocoloCancelamento,
            QtdeCancelada = isCanceled ? src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.QtdeItem) : 0,
            QtdeTotal = isCanceled ? 0 : src.LjvAtendimentoItems.Where(i => !i.ItemCancelado).Sum(i => i.QtdeItem),
            Recebimento = false,
            RegistroDpec = null,
            RomaneioProduto = null,
            Seguro = 0,
            SerieNf = docFiscal.SerieDocumento,
            SerieNfReferenciada = null,
            StatusNfe = statusNfe.ToString(),
            TipoEmissaoNfe = TipoEmissaoNfe.EMISSAO_NORMAL.ToString(),
            TipoOrigem = TipoOrigemLoja.PDV.ToString(),
            TipoTerceiro = TipoTerceiro.PESSOA_FISICA.ToString(),
            TranspCnpj = null,
            Transportadora = null,
            UtcDataAutorizacaoNfe = 0,
            UtcDataSaida = 0,
            UtcEmissao = 0,
            ValorAproxImpostos = isCanceled ? 0 : src.LjvAtendimentoItems.Select(i => i.LjvAtendimentoImpostos.Sum(a => a.ValorImposto)).Sum(i => i),
            ValorCancelado = isCanceled ? src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.ValorItem) - src.ValorDescontoSubtotal + src.ValorAcrescimoSubtotal : 0,
            ValorImpostoAgregar = 0,
            ValorTotal = isCanceled ? 0 : src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.ValorItem) - src.ValorDescontoSubtotal + src.ValorAcrescimoSubtotal,
            ValorTotalItens = isCanceled ? 0 : src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.ValorItem),
            Volumes = 0,
            LojaNotaFiscalItens = context.Mapper.Map<List<LjvAtendimentoItemView>, List<AddLojaNotaFiscalItemCommand>>(src.LjvAtendimentoItems.Where(w => !w.ItemCanceladoEcf).ToList()),
            Emissao = src.DataAtendimento,
            DataEntradaSaida = src.DataAtendimento,
        };

        // The item commands come from a separate mapping that does not know about cancellation, so
        // their values and their taxes are zeroed here to match the zeroed header.
        if (isCanceled)
        {
            foreach (var item in lojaNotaFiscal.LojaNotaFiscalItens)
            {
                item.DescontoItem = 0;
                item.PrecoUnitario = 0;
                item.QtdeItem = 0;
                item.ValorAproxImpostos = 0;
                item.ValorDescontos = 0;
                item.ValorEncargos = 0;
                item.ValorFrete = 0;
                item.ValorRateioFrete = 0;

                foreach (var imposto in item.LojaNotaFiscalImpostos)
                {
                    imposto.BaseImposto = 0;
                    imposto.TaxaImposto = 0;
                    imposto.ValorImposto = 0;
                }
            }
        }

        return lojaNotaFiscal;
    }

    /// <summary>
    /// The command's status string is compared with the name of StatusNfe.Inutilizado. On a match,
    /// the cancellation date and protocol are overwritten with the inutilization ones; otherwise
    /// nothing changes.
    /// </summary>
    private static void AjusteDocFiscalInutilizacaoNf(LjvAtendimentoDocFiscalView src, AddLojaNotaFiscalCommand dest)
    {
        if (dest.StatusNfe == StatusNfe.Inutilizado.ToString())
        {
            dest.DataCancelamento = src.DataHoraInutilizacao;
            dest.ProtocoloCancelamentoNfe = src.ProtocoloInutilizacao;
        }
    }
    /// <summary>
    /// Sets the header surcharge and then tests every source item against every item command. An
    /// item command gets a source item's prorated surcharge when classification, CFOP and barcode
    /// all match, and the barcode is trimmed on the command side only. If several source items
    /// match, the last one wins, and an unmatched command keeps its value.
    /// </summary>
    private static void AjusteEncargos(LjvAtendimentoView src, AddLojaNotaFiscalCommand lojaNotaFiscal)
    {
        lojaNotaFiscal.Encargo = src.ValorAcrescimoSubtotal;

        foreach (var itemView in src.LjvAtendimentoItems)
        {
            foreach (var itemCommand in lojaNotaFiscal.LojaNotaFiscalItens)
            {
                if (
                    itemCommand.ClassificacaoFiscal == itemView.CodClassifFiscal &&
                    itemCommand.CodigoBarra.Trim() == itemView.CodigoBarra &&
                    itemCommand.CodigoFiscalOperacao == itemView.CodCfop
                ) itemCommand.ValorEncargos = itemView.ValorAcrescimoSubtotalRateio;
            }
        }
    }
    /// <summary>
    /// Uses the same swap as the switch in the mapping method, and also turns
    /// SemOcorrenciaDeTransporte into SEM_FRETE. Any other value, null included, is copied into
    /// FreteAPagar as it is.
    /// </summary>
    private static void AjusteModalidadeFreteNf(string tipoFrete, AddLojaNotaFiscalCommand dest)
    {
        switch (tipoFrete)
        {
            case "POR_CONTA_DO_REMETENTE_CIF":
            case "POR_CONTA_DO_DESTINATARIO":
                dest.FreteAPagar = "POR_CONTA_DO_EMITENTE";
                break;
            case "POR_CONTA_DO_EMITENTE":
                dest.FreteAPagar = "POR_CONTA_DO_DESTINATARIO";
                break;
            case "SemOcorrenciaDeTransporte":
                dest.FreteAPagar = "SEM_FRETE";
                break;
            default:
                dest.FreteAPagar = tipoFrete;
                break;
        }
    }
}
