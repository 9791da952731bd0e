/*
 * Spreads a fiscal note's header discount, charges, freight and insurance over its items in
 * proportion to each item's value, or zeroes every item amount and tax figure when the note is
 * cancelled. Rounding leftovers are pushed onto the first item so the item amounts add back to the
 * header totals. A second helper copies a SAT item's value into the accounting value of each of
 * its tax lines.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Request;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command.Response;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Messages;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Messages;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.SupportData;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    private static void AjusteRateioCancelamentoItensEntrada(LnfNotaFiscalEntradaView src, AddLojaNotaFiscalCommand dest)
    {
        // Shares are kept on a 0–100 scale, so each share is divided by 100 to turn it into money.
        var maximoPontosPorcentagem = 100;
        // An empty item list has nothing to spread, so the method stops here.
        if (dest.LojaNotaFiscalItens?.Count == 0)
            return;

        // A non-empty cancellation protocol marks the note as cancelled.
        var isCanceled = !string.IsNullOrEmpty(dest.ProtocoloCancelamentoNfe);

        // These running sums are compared with the header values after the loop to find rounding
        // gaps.
        decimal? totalPorcentagemRateio = 0,
                 totalDescontos = 0,
                 totalEncargos = 0,
                 itemRecVlrRateioFrete = 0,
                 itemRecVlrRateioSeguro = 0;

        foreach (var item in dest.LojaNotaFiscalItens)
        {
            if (isCanceled)
            {
                // For a cancelled note, every item money value and every tax base, value and rate
                // is set to zero.
                item.ValorAproxImpostos = 0;
                item.ValorDescontos = 0;
                item.ValorEncargos = 0;
                item.ValorFrete = 0;
                item.ValorRateioFrete = 0;
                item.ValorRateioSeguro = 0;
                item.ValorSeguro = 0;

                item.QtdeItem = 0;
                item.PrecoUnitario = 0;
                // QtdeItem was just set to 0, so DescontoItem always becomes 0 here.
                item.DescontoItem = item.QtdeItem != 0 ? item.DescontoItem : 0;
                foreach (var imposto in item.LojaNotaFiscalImpostos)
                {
                    imposto.BaseImposto = 0;
                    imposto.ValorImposto = 0;
                    imposto.TaxaImposto = 0;
                }
            }
            else
            {
                var valorItemAtual = item.PrecoUnitario * item.QtdeItem;
                // The share is the item value over ValorTotalItens times 100, rounded to 5 places;
                // a null result becomes 0. With three items worth 10 each and a total of 30, each
                // share is 33.33333.
                var porcentagemItemRateio = decimal.Round((valorItemAtual / dest.ValorTotalItens) * 100 ?? 0, 5);
                item.PorcentagemItemRateio = porcentagemItemRateio;

                // Each header amount is multiplied by the share and rounded to cents, and a null
                // or zero header amount gives 0. A discount of 10 gives 3.33 per item in the
                // three-item example.
                item.ValorDescontos = dest.Desconto == null || dest.Desconto == 0 ?
                    0 : decimal.Round((dest.Desconto * porcentagemItemRateio) / maximoPontosPorcentagem ?? 0, 2);
                item.ValorEncargos = dest.Encargo == null || dest.Encargo == 0 ?
                    0 : decimal.Round((dest.Encargo * porcentagemItemRateio) / maximoPontosPorcentagem ?? 0, 2);
                item.ValorRateioFrete = dest.Frete == null || dest.Frete == 0 ?
                    0 : decimal.Round((dest.Frete * porcentagemItemRateio) / maximoPontosPorcentagem ?? 0, 2);
                item.ValorRateioSeguro = dest.Seguro == null || dest.Seguro == 0 ?
                    0 : decimal.Round((dest.Seguro * porcentagemItemRateio) / maximoPontosPorcentagem ?? 0, 2);

                // The percentages are summed too, so that their rounding gap can be found.
                totalPorcentagemRateio += porcentagemItemRateio;
                totalDescontos += item.ValorDescontos;
                totalEncargos += item.ValorEncargos;
                itemRecVlrRateioFrete += item.ValorRateioFrete;
                itemRecVlrRateioSeguro += item.ValorRateioSeguro;
            }
        }

        if (!isCanceled)
        {
            // In the example the shares sum to 99.99999 and the discounts to 9.99, so the first
            // item gets 0.00001 more share and 0.01 more discount.
            if (totalPorcentagemRateio != maximoPontosPorcentagem)
            {
                var primeiroItem = dest.LojaNotaFiscalItens.FirstOrDefault();
                primeiroItem.PorcentagemItemRateio += maximoPontosPorcentagem - totalPorcentagemRateio;
            }
            if (totalDescontos != dest.Desconto)
            {
                var primeiroItem = dest.LojaNotaFiscalItens.FirstOrDefault();
                // When Desconto is null, the difference is null and the `?? 0` adds nothing.
                primeiroItem.ValorDescontos += (dest.Desconto - totalDescontos) ?? 0;
            }
            if (totalEncargos != dest.Encargo)
            {
                var primeiroItem = dest.LojaNotaFiscalItens.FirstOrDefault();
                primeiroItem.ValorEncargos += (dest.Encargo - totalEncargos) ?? 0;
            }
            if (itemRecVlrRateioSeguro != dest.Seguro)
            {
                var primeiroItem = dest.LojaNotaFiscalItens.FirstOrDefault();
                primeiroItem.ValorRateioSeguro += (dest.Seguro - itemRecVlrRateioSeguro) ?? 0;
            }
            if (itemRecVlrRateioFrete != dest.Frete)
            {
                var primeiroItem = dest.LojaNotaFiscalItens.FirstOrDefault();
                primeiroItem.ValorRateioFrete += (dest.Frete - itemRecVlrRateioFrete) ?? 0;
            }
        }
    }

    private static void ImpostoSat(LjvAtendimentoItemView src, LojaCfSatItemCommand dest)
    {
        // Each SAT tax line receives the item's value as its accounting value, or 0 when that
        // value is null.
        foreach (var imposto in dest.LojaCfSatImpostos)
            imposto.ValorContabil = src.ValorItem ?? 0;
    }
}
