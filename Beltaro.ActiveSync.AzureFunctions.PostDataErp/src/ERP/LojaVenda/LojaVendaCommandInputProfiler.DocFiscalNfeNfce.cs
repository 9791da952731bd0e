/*
 * Sets up AutoMapper conversion of store attendance tax rows into note tax commands, and rewrites
 * an already mapped InputData from its source attendance view. One routine negates or zeroes
 * payment installments and items for returns and cancellations, then zeroes CF-e SAT taxes whose
 * fiscal document is cancelled or invalidated. The other keeps the newest model 55/65 fiscal
 * document per access key and builds the DocFiscalNfeNfce list from them.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    #region Tipo SAT

    /// <summary>
    /// Para tipo SAT, o velho x847 informa o ValorTributoEstadual e o leiaute PostVendaLojaInserir exige o preenchimento de BaseImposto, TaxaImposto e ValorImposto.
    /// </summary>
    private void LjvAtendimentoImpostoView65Map()
    {
        // Null base, rate or value on the source becomes 0 through GetValueOrDefault, so the
        // destination amounts are never left empty.
        CreateMap<LjvAtendimentoImpostoView, AddLojaNotaFiscalImpostoCommand>()
            .ForMember(d => d.BaseImposto,
                opt =>
                    opt.MapFrom(s => s.BaseImposto.GetValueOrDefault()))
            .ForMember(d => d.NomeImpostoSefaz,
                opt =>
                    opt.MapFrom(s =>
                        s.LcfImposto.DescImposto))
            .ForMember(d => d.TaxaImposto,
                opt =>
                    opt.MapFrom(s => s.TaxaImposto.GetValueOrDefault()))
            .ForMember(d => d.ValorImposto,
                opt =>
                    opt.MapFrom(s =>
                        s.ValorImposto.GetValueOrDefault()));
    }

    #endregion

    #region MyRegion

    private static void AfterMapAjusteCancelamentoInutilizacao(LjvAtendimentoView src,
        InputData dest)
    {
        // If an attendance is both a return and a cancellation, cancellation wins for amounts and
        // the return only flips the sign of QtdeCancelada.
        var isDevolucao = src.LxTipoAtendimento.Codigo is TipoAtendimento.Devolucao;
        var isCancelamento = src.AtendimentoCancelado;

        if (isCancelamento || isDevolucao)
        {
            foreach (var vendaParcela in dest.VendaParcelas)
            {
                var fator = isDevolucao ? (-1) : (1);

                // ValorCancelado must read Valor before Valor is zeroed. For example, with Valor
                // 50 and Troco 5, a cancellation gives Troco 0, ValorCancelado 50 and Valor 0,
                // while a return gives Valor -50 and keeps Troco.
                vendaParcela.Troco = isCancelamento ? default : vendaParcela.Troco;
                vendaParcela.ValorCancelado = isCancelamento ? vendaParcela.Valor : default;
                vendaParcela.Valor = isCancelamento ? 0 : vendaParcela.Valor * fator;
                // ValorMoeda copies the already adjusted Valor, so it follows the same sign or
                // zero.
                vendaParcela.ValorMoeda = vendaParcela.Valor;
            }

            foreach (var item in dest.LojaVendaProduto)
            {
                var fator = isDevolucao ? (-1) : (1);

                // Runs before Qtde is changed. With Qtde 3, a cancellation gives QtdeCancelada 3
                // and Qtde 0, while a return gives Qtde -3 and negates the existing QtdeCancelada.
                item.QtdeCancelada = (isCancelamento ? item.Qtde : item.QtdeCancelada) * (isDevolucao ? -1 : 1);
                item.Qtde = isCancelamento ? 0 : item.Qtde * fator;
                // Every item is flagged as excluded in both cases.
                item.ItemExcluido = true;
            }
        }

        // Runs for every attendance and matches each CF-e to a fiscal document by access key.
        // CF-es with no match are left unchanged.
        foreach (var sat in dest.DocFiscalCfeSat)
        {
            var df = src.LjvAtendimentoDocFiscais.FirstOrDefault(i => i.ChaveAcesso == sat.ChaveCfe);

            if (df is null)
                continue;

            var isStatusDocumentoFiscalCancelado =
                df.LxStatusNf.Codigo is StatusNf.Cancelado or StatusNf.Inutilizado;

            if (!isStatusDocumentoFiscalCancelado)
                continue;

            foreach (var itemSat in sat.LojaCfSatItems)
                foreach (var imposto in itemSat.LojaCfSatImpostos)
                {
                    imposto.BaseImposto = 0;
                    imposto.BaseImpostoLf = 0;
                    imposto.TaxaImposto = 0;
                    imposto.TaxaImpostoLf = 0;
                    imposto.ValorImposto = 0;
                    imposto.ValorImpostoIsento = 0;
                    imposto.ValorImpostoLf = 0;
                    imposto.ValorImpostoNaoTributavel = 0;
                    imposto.ValorImpostoOutros = 0;
                }
        }
    }

    /// <summary>
    /// Mapeamento específico para o LjvAtendimentoDocFiscal: buscar a chave de acesso desse documento na cabeça do documento fiscal buscar a aba em que ele está preenchido,
    /// nf entrada, saída ou NFC-e.
    /// </summary>
    private static void AfterMapDocumentoFiscalNfeNfce(LjvAtendimentoView src,
        InputData dest,
        ResolutionContext context)
    {
        // Keeps only models 55 and 65. Sorting by descending id before grouping makes First the
        // newest row for each key, so ids 7 and 9 under one key keep 9.
        var docFiscalGrouped = src.LjvAtendimentoDocFiscais
            .Where(w => new[] { Modelo55, Modelo65 }.Contains(w.ModeloDocumento))
            .OrderByDescending(o => o.IdAtendimentoDocFiscal)
            .GroupBy(g => g.ChaveAcesso)
            .Select(s => s.First());

        var notfDest = new List<AddLojaNotaFiscalCommand>();

        // A model 55 document carrying both an exit and an entry note lands in both lists and
        // yields two commands.
        var docFiscal55Saida = docFiscalGrouped
            .Where(i => i.ModeloDocumento is Modelo55 && i.LnfNotaFiscalSaida is not null).ToList();

        var docFiscal55Entrada = docFiscalGrouped
            .Where(i => i.ModeloDocumento is Modelo55 && i.LnfNotaFiscalEntrada is not null).ToList();

        var docFiscal65 = docFiscalGrouped
            .Where(i => i.ModeloDocumento is Modelo65).ToList();

        foreach (var item in docFiscal55Saida)
        {
            var destination = context.Mapper.Map<AddLojaNotaFiscalCommand>(item.LnfNotaFiscalSaida);
            AjusteDocFiscalInutilizacaoNf(item, destination);
            AjusteModalidadeFreteNf(item.LxModalidadeFrete.Codigo.ToString(), destination);
            // Charges are applied only to exit notes.
            AjusteEncargos(src, destination);
            notfDest.Add(destination);
        }

        foreach (var item in docFiscal55Entrada)
        {
            var destination = context.Mapper.Map<AddLojaNotaFiscalCommand>(item.LnfNotaFiscalEntrada);
            AjusteDocFiscalInutilizacaoNf(item, destination);
            AjusteModalidadeFreteNf(item.LxModalidadeFrete.Codigo.ToString(), destination);
            notfDest.Add(destination);
        }

        foreach (var item in docFiscal65)
        {
            // Model 65 documents are built by their own routine, not by the mapper.
            var destination = MapearDocumentoFiscalParaNotaFiscal(src, item, context);
            notfDest.Add(destination);
        }

        // Replaces any list already on the destination.
        dest.DocFiscalNfeNfce = notfDest;
    }

    #endregion
}
