/*
 * Builds the CF-e SAT fiscal document commands for a store sale when an LjvAtendimentoView is
 * mapped to InputData. AfterMapDocFiscalCfeSat keeps the sale's fiscal documents whose model is
 * Modelo59 and drops some cancelled ones. It pairs each remaining document with the document that
 * cancels it and fills header fields from the sale's totals. For each header, MapearLojaCfSatItens
 * builds the item lines, and it calls MapearLojaCfSatImpostos to build each item's tax lines. The
 * ResolutionContext's mapper converts the status enum.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Igt.Dto;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.IGT.Vendas;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// Replaces dest.DocFiscalCfeSat with one command per kept document. Items and totals come from
    /// the whole sale, so every command in the list repeats the same item lines and values.
    /// </summary>
    private void AfterMapDocFiscalCfeSat(LjvAtendimentoView src, InputData dest, ResolutionContext context)
    {
        // The list is materialized because it is both looped over and searched again inside the
        // loop to find a cancellation partner.
        var docFiscais = src.LjvAtendimentoDocFiscais
                 .Where(w => w.ModeloDocumento == Modelo59)
                 .ToList();

        // The list is always newly assigned, so a sale with no Modelo59 documents ends up with an
        // empty list, not null.
        dest.DocFiscalCfeSat = new List<AddLojaCFSatCommand>();
        foreach (var docFiscal in docFiscais)
        {
            // Only documents that are both Cancelado and have Status "07000" are skipped.
            // Cancelled documents with any other Status are still emitted, with NotaCancelada set
            // to true.
            if (docFiscal.LxStatusNf.Codigo == StatusNf.Cancelado && docFiscal.Status == "07000")
                continue;

            // Finds the document whose ProtocoloAutorizacao equals this one's
            // ProtocoloCancelamento. When ProtocoloCancelamento is null, no match is taken and all
            // cancellation fields stay null. If several documents match, the first one wins.
            var docCancelado = docFiscais.FirstOrDefault(i => i.ProtocoloAutorizacao == docFiscal.ProtocoloCancelamento && docFiscal.ProtocoloCancelamento != null);

            // DataAutorizacaoCfe reads .Value, so a document without an authorization time throws.
            // Convert.ToInt32 throws on a non-numeric SerieDocumento. Example for ValorTotal:
            // items of 100 and 50 that are not cancelled, a discount of 10 and a surcharge of 5
            // give 150 - 10 + 5 = 145. QtdeTotal skips cancelled items, but ValorAproxImpostos
            // counts taxes from every item.
            dest.DocFiscalCfeSat.Add(new AddLojaCFSatCommand
            {
                CfNumero = docFiscal.NumeroDocumento,
                CfNumeroCancelamento = docCancelado?.NumeroDocumento,
                ChaveCfe = docFiscal.ChaveAcesso,
                ChaveCfeCancelamento = docCancelado?.ChaveAcesso,
                CodigoCliente = src.CrmPfj?.CnpjCpf,
                CodigoFilial = src.TbcFilial.CodigoFilial,
                DataAutorizacaoCfe = docFiscal.DataHoraAutorizacao.Value,
                DataCancelamento = docCancelado?.DataHoraAutorizacao,
                DataContingencia = null,
                DataHoraEmissao = docFiscal.DataHoraAutorizacao,
                DataHoraSaida = docFiscal.DataHoraAutorizacao,
                DataSaida = docFiscal.DataHoraAutorizacao,
                Desconto = src.ValorDescontoSubtotal ?? 0,
                Emissao = docFiscal.DataHoraAutorizacao,
                Encargo = src.ValorAcrescimoSubtotal ?? 0,
                FinEmissaoCfe = 1,
                IdEquipamento = Convert.ToInt32(docFiscal.SerieDocumento),
                IndicaConsumidorFinal = true,
                IndicaPresencaComprador = 101,
                InformacaoComplementar = null,
                JustificativaContingencia = null,
                MotivoCancelamentoCfe = null,
                IdOperacaoFinalidade = 2199999,
                NotaCancelada = docFiscal.LxStatusNf.Codigo == StatusNf.Cancelado,
                NotaImpressa = !string.IsNullOrWhiteSpace(docFiscal.ProtocoloAutorizacao),
                Obs = null,
                ObsInteresseFisco = null,
                ProtocoloAutorizacaoCfe = null,
                ProtocoloCancelamentoCfe = null,
                QtdeTotal = src.LjvAtendimentoItems.Where(i => !i.ItemCancelado).Sum(i => i.QtdeItem),
                StatusCfe = context.Mapper.Map<StatusNf, StatusCfeEnun>(docFiscal.LxStatusNf.Codigo).ToString(),
                Terminal = src.LjvCaixaCtrl.LjvTerminal.CodTerminal,
                TipoEmissaoCfe = 1,
                TipoOrigem = 1,
                UtcDataAutorizacaoCfe = 0,
                ValorAproxImpostos = src.LjvAtendimentoItems.Sum(i => i.LjvAtendimentoImpostos.Sum(i => i.ValorImposto)) ?? 0,
                ValorImpostoAgregar = src.LjvAtendimentoItems.Sum(i => i.LjvAtendimentoImpostos.Where(a => a.LcfImposto.LxIncidencia.Codigo == Incidencia.Acrescer || a.LcfImposto.LxIncidencia.Codigo == Incidencia.AcrescerAoItem).Sum(d => d.ValorImposto)) ?? 0,
                ValorTotal = (src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.ValorItem) - (src.ValorDescontoSubtotal ?? 0) + (src.ValorAcrescimoSubtotal ?? 0)) ?? 0,
                ValorTotalItens = src.LjvAtendimentoItems.Where(x => !x.ItemCancelado).Sum(i => i.ValorItem) ?? 0,
                LojaCfSatItems = MapearLojaCfSatItens(src)
            });
        }
    }

    /// <summary>
    /// Items are filtered on ItemCanceladoEcf, not on the ItemCancelado flag that the header totals
    /// use.
    /// </summary>
    private static List<LojaCfSatItemCommand> MapearLojaCfSatItens(LjvAtendimentoView atendimento)
    {
        List<LojaCfSatItemCommand> itens = new();
        foreach (var item in atendimento.LjvAtendimentoItems.Where(w => !w.ItemCanceladoEcf))
        {
            // The cast to int truncates the quantity, but PrecoUnitario divides by the full
            // quantity. For example, ValorItem 30 with quantity 1.5 gives QtdeItem 1 and
            // PrecoUnitario 20. TributIcms needs an untrimmed description that is exactly "ICMS";
            // it is null when no tax row matches.
            itens.Add(new()
            {
                itemcfe = item.SeqItem,
                QtdeItem = (int)item.QtdeItem,
                CodigoBarra = item.CodigoBarra,
                PrecoUnitario = item.ValorItem.Value / item.QtdeItem,
                DescontoItem = item.DescontoItem,
                PesoLiquido = item.PrdSkuProduto.PesoBruto,
                TributIcms = item.LjvAtendimentoImpostos.Find(x => x.LcfImposto.DescImposto == "ICMS")?.LcfImpostoCst.CodSituacaoTributaria,
                CodigoFiscalOperacao = item.CodCfop,
                CodigoItem = item.PrdSkuProduto.CodSku,
                DescricaoItem = item.PrdSkuProduto.PrdArtigo.DescArtigo,
                Encargos = 0,
                ObsItem = "",
                ValorEncargos = item.ValorAcrescimoSubtotalRateio,
                ValorDescontos = item.ValorDescontoSubtotalRateio,
                ValorAproxImpostos = item.LjvAtendimentoImpostos.Sum(i => i.ValorImposto),
                PorcentagemItemRateio = item.PorcentagemItemRateio,
                LojaCfSatImpostos = MapearLojaCfSatImpostos(item.LjvAtendimentoImpostos, item)
            });
        }
        return itens;
    }

    /// <summary>
    /// Emits one tax command per tax row, in the order the rows are given.
    /// </summary>
    private static List<LojaCfSatImpostoCommand> MapearLojaCfSatImpostos(List<LjvAtendimentoImpostoView> atendimentoImpostos, LjvAtendimentoItemView atendimentoItem)
    {
        List<LojaCfSatImpostoCommand> impostos = new();
        // The switch assigns desc on every iteration, so no earlier value carries over to the next
        // row.
        string desc = null;
        foreach (var impostosItem in atendimentoImpostos)
        {
            // Known codes are renamed to other names. Any other description passes through
            // trimmed, for example " PIS " becomes "PIS".
            switch (impostosItem.LcfImposto.DescImposto.Trim())
            {
                case "ICMS-DIFAL":
                    desc = "DICMS";
                    break;
                case "FECP-BDEST":
                    desc = "FECP-DESTINO";
                    break;
                case "ICMS-ORIG":
                    desc = "DICMS-ORIGEM";
                    break;
                case "ICMS-DEST":
                    desc = "DICMS-DESTINO";
                    break;
                case "ICMS-DES":
                    desc = "ICMS_DESONERADO";
                    break;
                default:
                    desc = impostosItem.LcfImposto.DescImposto.Trim();
                    break;
            }
            // The .Value reads throw if the tax rate, value or base, or the item's PrecoBrutoItem,
            // is null. TaxaImpostoLf keeps the nullable rate. ValorContabil repeats the item's
            // gross price on every one of its tax lines.
            impostos.Add(new()
            {
                NomeImpostoSefaz = desc, 
                TaxaImposto = impostosItem.TaxaImposto.Value,
                ValorImposto = impostosItem.ValorImposto.Value,
                BaseImposto = impostosItem.BaseImposto.Value,
                ValorContabil = atendimentoItem.PrecoBrutoItem.Value,
                ValorImpostoIsento = 0,
                ValorImpostoNaoTributavel = 0,
                ValorImpostoOutros = 0,
                TaxaImpostoLf = impostosItem.TaxaImposto,
                ValorImpostoLf = impostosItem.ValorImposto.Value,
                BaseImpostoLf = impostosItem.BaseImposto.Value
            });
        }
        return impostos;
    }
}
