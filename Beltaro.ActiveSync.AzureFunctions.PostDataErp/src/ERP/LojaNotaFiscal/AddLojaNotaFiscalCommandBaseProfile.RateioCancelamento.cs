/*
 * Spreads an output fiscal note's header discount, charge, freight and insurance across its items,
 * in proportion to each item's share of the items' total value. When a cancellation protocol is
 * present, it zeroes the items' values, quantities and taxes instead. After the proportional pass,
 * any rounding leftover is added to the first item so that the item values add up to the header
 * totals.
 */
using System.Linq;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

internal partial class AddLojaNotaFiscalCommandBaseProfile : AutoMapper.Profile
{
    #region AJUSTE RATEIO (TEMPROARIO

    /// <summary>
    /// Reajustar itens em caso de Cancelamento de nota.
    /// </summary>
    private static void AjusteRateioCancelamentoItensSaida(LnfNotaFiscalSaidaView src, AddLojaNotaFiscalCommandBase dest)
    {
        // Percentages are kept as points out of 100, so a full share is 100 rather than 1.
        const int maximoPontosPorcentagem = 100;

        // An empty item list leaves the command unchanged.
        if (dest.LojaNotaFiscalItens?.Count == 0)
            return;

        // Any non-empty cancellation protocol switches every item to the zeroing branch.
        var isCancel = !string.IsNullOrEmpty(dest.ProtocoloCancelamentoNfe);

        decimal? totalDescontos = 0;
        decimal? totalEncargos = 0;
        decimal? totalRateioSeguro = 0;
        decimal? totalPorcentagemRateio = 0;
        decimal? totalRateioFrete = 0;

        foreach (var lojaNotaFiscalItem in dest.LojaNotaFiscalItens!)
        {
            if (isCancel)
            {
                lojaNotaFiscalItem.ValorAproxImpostos = 0;
                lojaNotaFiscalItem.ValorDescontos = 0;
                lojaNotaFiscalItem.ValorEncargos = 0;
                lojaNotaFiscalItem.ValorFrete = 0;
                lojaNotaFiscalItem.ValorRateioFrete = 0;
                lojaNotaFiscalItem.ValorRateioSeguro = 0;
                lojaNotaFiscalItem.ValorSeguro = 0;

                lojaNotaFiscalItem.QtdeItem = 0;
                lojaNotaFiscalItem.PrecoUnitario = 0;
                // QtdeItem was zeroed just above, so this always sets DescontoItem to 0.
                lojaNotaFiscalItem.DescontoItem = lojaNotaFiscalItem.QtdeItem != 0 ? lojaNotaFiscalItem.DescontoItem : 0;

                // The item's taxes are cleared as well, so a cancelled note carries no tax base,
                // rate or amount.
                foreach (var impostoOperacao in lojaNotaFiscalItem.LojaNotaFiscalImpostos!)
                {
                    impostoOperacao.BaseImposto = 0;
                    impostoOperacao.ValorImposto = 0;
                    impostoOperacao.TaxaImposto = 0;
                }
            }
            else
            {
                // Example: price 10 and quantity 3 give 30; with ValorTotalItens 120 the share is
                // 0.25, which is stored as 25.00000 points.
                var totalItem = lojaNotaFiscalItem.PrecoUnitario * lojaNotaFiscalItem.QtdeItem;
                var porcentagemRateio = totalItem / dest.ValorTotalItens;
                var rateio = decimal.Round(porcentagemRateio.GetValueOrDefault() * 100, 5);
                lojaNotaFiscalItem.PorcentagemItemRateio = rateio;

                // With Desconto 7 and a 25-point share, the item gets 7 * 25 / 100 = 1.75, rounded
                // to cents.
                lojaNotaFiscalItem.ValorDescontos = dest.Desconto != 0 ? decimal.Round((dest.Desconto * rateio / maximoPontosPorcentagem).GetValueOrDefault(), 2) : 0;

                lojaNotaFiscalItem.ValorEncargos = dest.Encargo != 0 ? decimal.Round((dest.Encargo * rateio / maximoPontosPorcentagem).GetValueOrDefault(), 2) : 0;

                lojaNotaFiscalItem.ValorRateioFrete = dest.Frete != 0 ? decimal.Round((dest.Frete * rateio / maximoPontosPorcentagem).GetValueOrDefault(), 2) : 0;

                lojaNotaFiscalItem.ValorRateioSeguro = dest.Seguro != 0 ? decimal.Round((dest.Seguro * rateio / maximoPontosPorcentagem).GetValueOrDefault(), 2) : 0;

                // These running sums are compared with the header values after the loop to find
                // rounding leftovers.
                totalPorcentagemRateio += rateio;
                totalDescontos += lojaNotaFiscalItem.ValorDescontos;
                totalEncargos += lojaNotaFiscalItem.ValorEncargos;
                totalRateioSeguro += lojaNotaFiscalItem.ValorRateioSeguro;
                totalRateioFrete += lojaNotaFiscalItem.ValorRateioFrete;
            }
        }

        if (!isCancel)
        {
            #region TRATAR OVER THE TOP

            // Example: three equal items get 33.33333 points each, which sum to 99.99999, so the
            // first item receives the missing 0.00001.
            if (totalPorcentagemRateio != maximoPontosPorcentagem)
            {
                var item = dest.LojaNotaFiscalItens!.FirstOrDefault();
                item.PorcentagemItemRateio += maximoPontosPorcentagem - totalPorcentagemRateio;
            }

            // Example: a discount of 10 over three equal items gives 3.33 each, which sum to 9.99,
            // so the first item's share becomes 3.34.
            if (totalDescontos != dest.Desconto)
            {
                var item = dest.LojaNotaFiscalItens!.FirstOrDefault();
                item.ValorDescontos += (dest.Desconto - totalDescontos)!.GetValueOrDefault();
            }

            if (totalEncargos != dest.Encargo)
            {
                var item = dest.LojaNotaFiscalItens!.FirstOrDefault();
                item.ValorEncargos += (dest.Encargo - totalEncargos)!.GetValueOrDefault();
            }

            if (totalRateioSeguro != dest.Seguro)
            {
                var item = dest.LojaNotaFiscalItens!.FirstOrDefault();
                item.ValorRateioSeguro += (dest.Seguro - totalRateioSeguro)!.GetValueOrDefault();
            }

            if (totalRateioFrete != dest.Frete)
            {
                var item = dest.LojaNotaFiscalItens!.FirstOrDefault();
                item.ValorRateioFrete += (dest.Frete - totalRateioFrete)!.GetValueOrDefault();
            }

            #endregion
        }
    }

    #endregion
}
