/*
 * Converts an outgoing or an incoming invoice view into an AddLojaNotaFiscalCommand for the ERP,
 * together with its items and each item's taxes. Each public overload builds the header, then
 * calls the matching private item mapper, which calls the matching tax mapper once per item. Every
 * level decides cancellation the same way, from a non-blank cancel protocol. When an invoice is
 * cancelled, amounts and quantities are zeroed and the cancelled totals are filled instead. For an
 * invoice that is not cancelled, the item mapper spreads the header discount, surcharge, insurance
 * and freight over the items by value share, and places every leftover on the first item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter
{
    /// <summary>
    /// Holds no fields; every method reads only its arguments and the commands it creates.
    /// </summary>
    public static class MapeamentoLojaNotaFiscal
    {
        /// <summary>
        /// Maps an outgoing invoice. protocoloInutilizacao and dataInutilizacao are read only when
        /// the mapped status is C; for any other status, the view's own cancel protocol and date
        /// pass through. Sums over LnfNotaFiscalItemSaidas use Enumerable.Sum, which gives 0 for an
        /// empty list. PesoBruto comes from the header, while PesoLiquido is the sum of the items'
        /// net weights. ValorAproxImpostos sums every tax value of every item. Transportadora and
        /// TranspCnpj are null when the invoice has no carrier. In TipoTerceiro, the branch flag
        /// wins over the supplier flag.
        /// </summary>
        public static AddLojaNotaFiscalCommand MapearLojaNotaFiscal(LnfNotaFiscalSaidaView lnfNotaFiscalSaida, string protocoloInutilizacao, DateTime? dataInutilizacao)
        {
            #region Validação para Notas fiscais Autorizadas Canceladas
            // Verifica Nota de Saida Cancelada
            var IsNotaCancelada = !string.IsNullOrWhiteSpace(lnfNotaFiscalSaida.ProtocoloCancelamento);
            #endregion

            // The cancel date and cancel protocol depend on the status code, while the zeroed
            // amounts depend on IsNotaCancelada. A status of C with a blank cancel protocol
            // therefore gets the given protocol and date but keeps its full amounts. The items in
            // LojaNotaFiscalItens are already rate-balanced, with rounding leftovers placed on the
            // first item.
            return new AddLojaNotaFiscalCommand
            {
                ChaveNfe = lnfNotaFiscalSaida.NfDanfeChave,
                CnpjCpfTerceiro = lnfNotaFiscalSaida.TbcPfjDestinatario.CnpjCpf,
                CodigoTerceiro = lnfNotaFiscalSaida.TbcPfjDestinatario.CodigoPfj.Trim(),
                CodigoFilial = lnfNotaFiscalSaida.TbcPfjEmissor.CodigoPfj,
                DataAutorizacaoNfe = lnfNotaFiscalSaida.DataHoraAutorizacaoNfe,

                // Notas Canceladas devem receber a data que alterou para status de cancelada. 
                // Obs.: Não pode receber NULL pois gerar correção de estoque no ERP.
                DataCancelamento = lnfNotaFiscalSaida.LxStatusNfe.Codigo.MapearStatusNfe() == StatusNfeEnum.C
                    ? dataInutilizacao
                    : lnfNotaFiscalSaida.DataHoraCancelamento,

                DataContingencia = null,
                DataRegistroDpec = null,
                Desconto = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorDescontoNf.GetValueOrDefault(),
                Encargo = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorAcrescimoNf.GetValueOrDefault(),
                FinEmissaoNfe = lnfNotaFiscalSaida.LxFinalidadeEmissaoNf.Codigo.MapFinEmissaoNfe().ToString(),
                Frete = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorFrete,
                FreteAPagar = lnfNotaFiscalSaida.LxModalidadeFrete.Codigo.MapearFreteAPagar().ToString(),
                IdIntermediador = null,
                IdOperacaoFinalidade = Convert.ToInt32(lnfNotaFiscalSaida.IdOperacaoFinalidade.GetValueOrDefault()),
                IndicaConsumidorFinal = lnfNotaFiscalSaida.IndicaConsumoFinal,
                IndicaPresencaComprador = lnfNotaFiscalSaida.LxIndicadorPresenca.Codigo.MapearIndicaPresencaComprador().ToString(),
                InformacaoComplementar = lnfNotaFiscalSaida.ObsNotaFiscal.AdjustSingleQuotes(),
                JustificativaContingencia = null,
                MarcaVolume = lnfNotaFiscalSaida.MarcaVolumes,
                MotivoCancelamentoNfe = lnfNotaFiscalSaida.MotivoCancelamento,
                NfNumero = lnfNotaFiscalSaida.NfNumero.ToString(),
                NotaCancelada = IsNotaCancelada,
                NumeroConhecimentoRelacionado = null,
                Obs = lnfNotaFiscalSaida.ObsNotaFiscal.AdjustSingleQuotes(),
                ObsInteresseFisco = lnfNotaFiscalSaida.ObsNotaFiscalFisco.AdjustSingleQuotes(),
                PesoBruto = lnfNotaFiscalSaida.PesoBruto,
                PesoLiquido = lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(i => i.PesoLiquido),
                PgtoIntermediador = false,
                ProtocoloAutorizacaoNfe = lnfNotaFiscalSaida.ProtocoloAutorizacao,

                // Notas canceladas recebe o protocolo recebido na baixa de estoque
                // Obs.: Não pode receber NULL pois gerar correção de estoque no ERP.
                ProtocoloCancelamentoNfe = lnfNotaFiscalSaida.LxStatusNfe.Codigo.MapearStatusNfe() == StatusNfeEnum.C
                    ? protocoloInutilizacao
                    : lnfNotaFiscalSaida.ProtocoloCancelamento,

                QtdeCancelada = IsNotaCancelada == false ? decimal.Zero : lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(i => i.QtdeItem),
                QtdeTotal = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(i => i.QtdeItem),
                Recebimento = lnfNotaFiscalSaida.LxTipoNotaFiscal.Codigo.Equals(TipoNotaFiscal.NotaFiscalEntrada),
                RegistroDpec = null,
                RomaneioProduto = lnfNotaFiscalSaida.NumeroRomaneio.ToString(),
                Seguro = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorSeguro,
                SerieNfReferenciada = null,
                SerieNf = lnfNotaFiscalSaida.NfSerie,
                StatusNfe = lnfNotaFiscalSaida.LxStatusNfe.Codigo.MapearStatusNfe().ToString(),
                TipoEmissaoNfe = TipoEmissaoNfe.EMISSAO_NORMAL.ToString(),
                TipoOrigem = TipoOrigemLoja.Saida.ToString(),
                TipoTerceiro = lnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFilial
                                    ? TipoTerceiro.FILIAL.ToString()
                                    : lnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFornecedor
                                        ? TipoTerceiro.FORNECEDOR.ToString()
                                        : TipoTerceiro.Outros.ToString(),

                TipoVolume = lnfNotaFiscalSaida.EspecieVolumes,
                Transportadora = lnfNotaFiscalSaida.TbcTransportadora?.NomeTransportadora,
                TranspCnpj = lnfNotaFiscalSaida.TbcTransportadora?.TbcPfj?.CnpjCpf,
                UtcDataAutorizacaoNfe = 0,
                UtcDataSaida = 0,
                UtcEmissao = 0,
                ValorAproxImpostos = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(s => s.LnfNotaFiscalItemSaidaImpostos.Sum(d => d.ValorImposto).GetValueOrDefault()),
                ValorCancelado = IsNotaCancelada ? lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(i => i.ValorItem) : decimal.Zero,
                ValorImpostoAgregar = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorImpostoAgregado,
                ValorTotal = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.ValorTotalNf,
                ValorTotalItens = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas.Sum(i => i.ValorItem),
                Volumes = lnfNotaFiscalSaida.QtdeVolumes,
                MovimentaEstoque = lnfNotaFiscalSaida.LxStatusRomaneio is not null && lnfNotaFiscalSaida.LxStatusRomaneio.Codigo == StatusRomaneio.Entregue,
                LojaNotaFiscalItens = MapearLojaNotaFiscalItens(lnfNotaFiscalSaida),
                Emissao = lnfNotaFiscalSaida.DataEmissao.GetValueOrDefault(),
                DataEntradaSaida = lnfNotaFiscalSaida.DataEntradaSaida
            };
        }

        /// <summary>
        /// Maps an incoming invoice with the same cancellation rules as the outgoing overload.
        /// Unlike that overload, IndicaConsumidorFinal is always true, both gross and net weight
        /// are summed from the items, and a null ValorSeguro becomes 0. TipoOrigem is decided by
        /// the type code instead of being fixed to Saida. MarcaVolume, TipoVolume, Volumes and the
        /// fields the outgoing overload sets to null are not assigned here, so they keep the
        /// command's defaults.
        /// </summary>
        public static AddLojaNotaFiscalCommand MapearLojaNotaFiscal(LnfNotaFiscalEntradaView lnfNotaFiscalEntrada, string protocoloInutilizacao, DateTime? dataInutilizacao)
        {
            #region Validação para Notas fiscais Autorizadas Canceladas
            // Verifica Nota de Entrada Cancelada
            var IsNotaCancelada = !string.IsNullOrWhiteSpace(lnfNotaFiscalEntrada.ProtocoloCancelamento);
            #endregion

            // TipoOrigem is Entrada only when the type code equals TipoNotaFiscal.NotaFiscalEntrada, and
            // Saida otherwise. Recebimento follows the same test. For a cancelled invoice,
            // QtdeCancelada and ValorCancelado hold the item sums, while QtdeTotal, ValorTotal and
            // ValorTotalItens are zero.
            return new AddLojaNotaFiscalCommand
            {
                ChaveNfe = lnfNotaFiscalEntrada.NfDanfeChave,
                CnpjCpfTerceiro = lnfNotaFiscalEntrada.TbcPfjDestinatario.CnpjCpf,
                CodigoTerceiro = lnfNotaFiscalEntrada.TbcPfjDestinatario.CodigoPfj.Trim(),
                CodigoFilial = lnfNotaFiscalEntrada.TbcPfjEmissor.CodigoPfj,
                DataAutorizacaoNfe = lnfNotaFiscalEntrada.DataHoraAutorizacaoNfe,

                // Notas Canceladas devem receber a data que alterou para status de cancelada. 
                // Obs.: Não pode receber NULL pois gerar correção de estoque no ERP.
                DataCancelamento = lnfNotaFiscalEntrada.LxStatusNfe.Codigo.MapearStatusNfe() == StatusNfeEnum.C
                    ? dataInutilizacao
                    : lnfNotaFiscalEntrada.DataHoraCancelamento,

                DataContingencia = null,
                DataRegistroDpec = null,
                Desconto = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorDescontoNf.GetValueOrDefault() : decimal.Zero,
                Encargo = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorAcrescimoNf.GetValueOrDefault() : decimal.Zero,
                FinEmissaoNfe = lnfNotaFiscalEntrada.LxFinalidadeEmissaoNf.Codigo.MapFinEmissaoNfe().ToString(),
                Frete = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorFrete : decimal.Zero,
                FreteAPagar = lnfNotaFiscalEntrada.LxModalidadeFrete.Codigo.MapearFreteAPagar().ToString(),
                IdIntermediador = null,
                IdOperacaoFinalidade = Convert.ToInt32(lnfNotaFiscalEntrada.IdOperacaoFinalidade.GetValueOrDefault()),
                IndicaConsumidorFinal = true,
                IndicaPresencaComprador = lnfNotaFiscalEntrada.LxIndicadorPresenca.Codigo.MapearIndicaPresencaComprador().ToString(),
                InformacaoComplementar = lnfNotaFiscalEntrada.ObsNotaFiscal.AdjustSingleQuotes(),
                MotivoCancelamentoNfe = lnfNotaFiscalEntrada.MotivoCancelamento,
                NfNumero = lnfNotaFiscalEntrada.NfNumero.ToString(),
                NotaCancelada = IsNotaCancelada,
                Obs = lnfNotaFiscalEntrada.ObsNotaFiscal.AdjustSingleQuotes(),
                ObsInteresseFisco = lnfNotaFiscalEntrada.ObsNotaFiscalFisco.AdjustSingleQuotes(),
                PesoBruto = lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.PesoBruto),
                PesoLiquido = lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.PesoLiquido),
                PgtoIntermediador = false,
                ProtocoloAutorizacaoNfe = lnfNotaFiscalEntrada.ProtocoloAutorizacao,

                // Notas canceladas recebe o protocolo recebido na baixa de estoque 
                // Obs.: Não pode receber NULL pois gerar correção de estoque no ERP.
                ProtocoloCancelamentoNfe = lnfNotaFiscalEntrada.LxStatusNfe.Codigo.MapearStatusNfe() == StatusNfeEnum.C
                    ? protocoloInutilizacao
                    : lnfNotaFiscalEntrada.ProtocoloCancelamento,

                QtdeCancelada = !IsNotaCancelada ? decimal.Zero : lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.QtdeItem),
                QtdeTotal = IsNotaCancelada ? decimal.Zero : lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.QtdeItem),
                Recebimento = lnfNotaFiscalEntrada.LxTipoNotaFiscal.Codigo.Equals(TipoNotaFiscal.NotaFiscalEntrada),
                RomaneioProduto = lnfNotaFiscalEntrada.NumeroRomaneio.ToString(),
                Seguro = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorSeguro.GetValueOrDefault() : decimal.Zero,
                SerieNf = lnfNotaFiscalEntrada.NfSerie,
                StatusNfe = lnfNotaFiscalEntrada.LxStatusNfe.Codigo.MapearStatusNfe().ToString(),
                TipoEmissaoNfe = TipoEmissaoNfe.EMISSAO_NORMAL.ToString(),
                TipoOrigem = lnfNotaFiscalEntrada.LxTipoNotaFiscal.Codigo.Equals(TipoNotaFiscal.NotaFiscalEntrada) ?
                                TipoOrigemLoja.Entrada.ToString() : TipoOrigemLoja.Saida.ToString(),

                TipoTerceiro = lnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFilial ? TipoTerceiro.FILIAL.ToString() :
                                lnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFornecedor ? TipoTerceiro.FORNECEDOR.ToString() : TipoTerceiro.Outros.ToString(),

                Transportadora = lnfNotaFiscalEntrada.TbcTransportadora?.NomeTransportadora,
                TranspCnpj = lnfNotaFiscalEntrada.TbcTransportadora?.TbcPfj?.CnpjCpf,
                UtcDataAutorizacaoNfe = 0,
                UtcDataSaida = 0,
                UtcEmissao = 0,
                ValorAproxImpostos = !IsNotaCancelada ? lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(s => s.LnfNotaFiscalItemEntradaImpostos.Sum(d => d.ValorImposto).GetValueOrDefault()) : decimal.Zero,
                ValorCancelado = IsNotaCancelada ? lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.ValorItem) : decimal.Zero,
                ValorImpostoAgregar = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorImpostoAgregado : decimal.Zero,
                ValorTotal = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorTotalNf : decimal.Zero,
                ValorTotalItens = !IsNotaCancelada ? lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas.Sum(i => i.ValorItem) : decimal.Zero,
                MovimentaEstoque = lnfNotaFiscalEntrada.LxStatusRomaneio is not null && lnfNotaFiscalEntrada.LxStatusRomaneio.Codigo == StatusRomaneio.Entregue,
                LojaNotaFiscalItens = MapearLojaNotaFiscalItens(lnfNotaFiscalEntrada),
                Emissao = lnfNotaFiscalEntrada.DataEmissao.GetValueOrDefault(),
                DataEntradaSaida = lnfNotaFiscalEntrada.DataEntradaSaida
            };
        }

        /// <summary>
        /// Builds one item command per outgoing item, in list order. For an invoice that is not
        /// cancelled, it then corrects the first item so that the shares total 100 and the spread
        /// amounts match the header. Each share is ValorItem / ValorTotalNf × 100, rounded to 5
        /// places. Each spread amount is the header amount × share / 100, rounded to 2 places.
        /// decimal.Round without a mode rounds half to even, so 3.325 becomes 3.32. For a cancelled
        /// invoice, every share, amount and quantity is 0 and no correction is made.
        /// </summary>
        private static List<AddLojaNotaFiscalItemCommand> MapearLojaNotaFiscalItens(LnfNotaFiscalSaidaView lnfNotaFiscalSaida)
        {
            // Base de Calculo
            const int BASE_CALCULO = 100;

            #region Validação para Notas fiscais Autorizadas Canceladas
            // Verifica Nota de Saida Cancelada
            var IsNotaCancelada = !string.IsNullOrWhiteSpace(lnfNotaFiscalSaida.ProtocoloCancelamento);
            #endregion

            // Running sums of the values exactly as rounded on each item; after the loop they are
            // compared with the header amounts to find what the first item must absorb.
            decimal? totalPorcentagemItemRateio = 0M,
                     totalValorDesconto = 0M,
                     totalValorEncargo = 0M,
                     totalValorRateioSeguro = 0M,
                     totalValorRateioFrete = 0M;

            // The first element of this list receives every correction, so its order matters.
            var lojaNotaFiscalItens = new List<AddLojaNotaFiscalItemCommand>();

            // The first item enumerated here becomes the one that absorbs all leftovers below.
            foreach (var item in lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas)
            {
                // Example: three items of 10.00 on a 30.00 invoice give 33.33333 each. A null
                // ValorItem or ValorTotalNf makes the lifted division null, so the share is 0. The
                // share uses ValorTotalNf, not the sum of the items. When the header total also
                // includes freight or other charges, the shares add up to less than 100 and the
                // gap goes to the first item.
                decimal porcentagemItemRateio =
                    IsNotaCancelada ? decimal.Zero : decimal.Round((item.ValorItem / lnfNotaFiscalSaida.ValorTotalNf).GetValueOrDefault() * 100, 5);

                // DescontoItem, ValorFrete and ValorSeguro copy the item's own amounts.
                // ValorDescontos, ValorEncargos, ValorRateioFrete and ValorRateioSeguro are this
                // item's part of the header amounts, computed from the uncorrected share, and they
                // stay 0 when the header amount is zero or missing. TributIcms takes the situation
                // code of the first tax whose description equals "ICMS" exactly, or null when
                // there is none. ItemNfe goes through Convert.ToInt16, which throws
                // OverflowException outside -32768 to 32767.
                var lojaNotaFiscalItem = new AddLojaNotaFiscalItemCommand()
                {
                    ClassificacaoFiscal = item.LcfClassifFiscal.CodClassifFiscal,
                    CodigoBarra = item.CodigoBarra,
                    CodigoFiscalOperacao = item.LcfCfop.CodCfop,
                    CodigoItem = item.CodItemFiscal,
                    DescontoItem = !IsNotaCancelada ? item.ValorDescontoItem.HasValue ? item.ValorDescontoItem : 0M : 0M,
                    DescricaoItem = item.DescItemFiscal,
                    ItemNfe = Convert.ToInt16(item.ItemSequencia.GetValueOrDefault()),
                    PesoLiquido = item.PesoLiquido,
                    PorcentagemItemRateio = porcentagemItemRateio,
                    PrecoUnitario = !IsNotaCancelada ? (item.ValorItem / ((int)item.QtdeItem != 0 ? (decimal)(int)item.QtdeItem : (decimal)item.QtdeItem)).GetValueOrDefault() : decimal.Zero,
                    QtdeItem = IsNotaCancelada ? 0 : (int)item.QtdeItem,
                    TributIcms = item.LnfNotaFiscalItemSaidaImpostos.Where(w => w.LcfImposto.DescImposto == "ICMS")?.FirstOrDefault()?.CodSituacaoTributaria ?? null,
                    ValorAproxImpostos = !IsNotaCancelada ? item.LnfNotaFiscalItemSaidaImpostos.Sum(s => s.ValorImposto) ?? null : decimal.Zero,
                    ValorDescontos = !IsNotaCancelada ? lnfNotaFiscalSaida.ValorDescontoNf.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalSaida.ValorDescontoNf * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorEncargos = !IsNotaCancelada ? lnfNotaFiscalSaida.ValorAcrescimoNf.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalSaida.ValorAcrescimoNf * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorFrete = !IsNotaCancelada ? item.ValorFrete : decimal.Zero,
                    ValorRateioFrete = !IsNotaCancelada ? lnfNotaFiscalSaida.ValorFrete.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalSaida.ValorFrete * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorRateioSeguro = !IsNotaCancelada ? lnfNotaFiscalSaida.ValorSeguro.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalSaida.ValorSeguro * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorSeguro = !IsNotaCancelada ? item.ValorSeguro : decimal.Zero,
                    LojaNotaFiscalImpostos = MapearLojaNotaFiscalImposto(item.LnfNotaFiscalItemSaidaImpostos, IsNotaCancelada)
                };

                // Incrementa com o valores acimas
                totalPorcentagemItemRateio += lojaNotaFiscalItem.PorcentagemItemRateio;
                // Example: a 10.00 discount over three shares of 33.33333 gives round(3.333333, 2)
                // = 3.33 per item, so this total reaches 9.99 and leaves 0.01 for the correction.
                totalValorDesconto += lojaNotaFiscalItem.ValorDescontos;
                totalValorEncargo += lojaNotaFiscalItem.ValorEncargos;
                totalValorRateioSeguro += lojaNotaFiscalItem.ValorRateioSeguro;
                // Example: a 1.00 freight over the same three shares gives 0.33 each, totalling
                // 0.99.
                totalValorRateioFrete += lojaNotaFiscalItem.ValorRateioFrete;

                // PrecoUnitario divides by the quantity cut to a whole number (or by the quantity
                // itself when it is below one), and QtdeItem is cut to a whole number. Example: a
                // value of 10.00 with quantity 2.5 gives 2 units at 5.00.
                lojaNotaFiscalItens.Add(lojaNotaFiscalItem);
            }

            #region Compensação de Arredondamento

            // Skipped for cancelled invoices. Their shares and amounts are all 0, so without this
            // check the first item would be given the full 100 and the full header amounts.
            if (IsNotaCancelada == false)
            {
                // Example: shares of 33.33333 ×3 total 99.99999, so the first item's share becomes
                // 33.33334. With items of 40.00 and 50.00 on a 100.00 invoice, the shares 40 and
                // 50 total 90, and the first item becomes 50.
                if (totalPorcentagemItemRateio != BASE_CALCULO)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    // The spread amounts were already computed from the uncorrected share, so
                    // changing the share here does not change them.
                    lojaNotaFiscalItem.PorcentagemItemRateio = lojaNotaFiscalItem.PorcentagemItemRateio + (BASE_CALCULO - totalPorcentagemItemRateio);
                }

                // Both sides are nullable. When the header discount is null, the total of 0
                // differs from it, but null minus the total turns into 0 through
                // GetValueOrDefault, so the item is left as it was.
                if (totalValorDesconto != lnfNotaFiscalSaida.ValorDescontoNf)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    // Continuing the example, 10.00 − 9.99 adds 0.01, so the first item's discount
                    // becomes 3.34 and the item discounts again total the header discount. A
                    // negative difference lowers the first item's amount in the same way.
                    lojaNotaFiscalItem.ValorDescontos = lojaNotaFiscalItem.ValorDescontos + (lnfNotaFiscalSaida.ValorDescontoNf - totalValorDesconto).GetValueOrDefault();
                }

                // Surcharge gets the same treatment: the first item takes the header surcharge
                // minus the sum of the rounded item surcharges.
                if (totalValorEncargo != lnfNotaFiscalSaida.ValorAcrescimoNf)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorEncargos = lojaNotaFiscalItem.ValorEncargos + (lnfNotaFiscalSaida.ValorAcrescimoNf - totalValorEncargo).GetValueOrDefault();
                }

                // Insurance gets the same treatment, comparing the rounded per-item insurance
                // shares with the header ValorSeguro.
                if (totalValorRateioSeguro != lnfNotaFiscalSaida.ValorSeguro)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorRateioSeguro = lojaNotaFiscalItem.ValorRateioSeguro + (lnfNotaFiscalSaida.ValorSeguro - totalValorRateioSeguro).GetValueOrDefault();
                }

                // Only ValorRateioFrete on the first item is corrected; its ValorFrete, copied
                // from the item itself, is left unchanged.
                if (totalValorRateioFrete != lnfNotaFiscalSaida.ValorFrete)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorRateioFrete = lojaNotaFiscalItem.ValorRateioFrete + (lnfNotaFiscalSaida.ValorFrete - totalValorRateioFrete).GetValueOrDefault();
                }
            }

            #endregion

            // Returned in input order; the header command stores it as LojaNotaFiscalItens.
            return lojaNotaFiscalItens;
        }

        /// <summary>
        /// Turns each tax of an outgoing item into a tax command, one for one and in order. The tax
        /// name is always copied. Base, rate and value become 0 for a cancelled invoice, and
        /// otherwise a null value becomes 0.
        /// </summary>
        private static List<AddLojaNotaFiscalImpostoCommand> MapearLojaNotaFiscalImposto(List<LnfNotaFiscalItemSaidaImpostosView> lnfNotaFiscaSaidaImpostoView, bool notaCancelada)
        {
            List<AddLojaNotaFiscalImpostoCommand> lojaNotaFiscalImposto = new List<AddLojaNotaFiscalImpostoCommand>();
            
            // An item without taxes yields an empty list rather than null.
            foreach (var lnfNotaFiscaSaidaImposto in lnfNotaFiscaSaidaImpostoView)
            {
                lojaNotaFiscalImposto.Add(new AddLojaNotaFiscalImpostoCommand
                {
                    BaseImposto = notaCancelada ? decimal.Zero : lnfNotaFiscaSaidaImposto.ValorBaseImposto.GetValueOrDefault(),
                    NomeImpostoSefaz = lnfNotaFiscaSaidaImposto.LcfImposto.DescImposto,
                    TaxaImposto = notaCancelada ? decimal.Zero : lnfNotaFiscaSaidaImposto.Aliquota.GetValueOrDefault(),
                    ValorImposto = notaCancelada ? decimal.Zero : lnfNotaFiscaSaidaImposto.ValorImposto.GetValueOrDefault()
                });
            }

            return lojaNotaFiscalImposto;
        }

        /// <summary>
        /// Runs the same algorithm as the outgoing item mapper on LnfNotaFiscalItemEntradas and
        /// their taxes. Shares are taken against the incoming ValorTotalNf, and the first incoming
        /// item absorbs the corrections. Any change to spreading or rounding has to be made in both
        /// overloads so that outgoing and incoming results keep matching.
        /// </summary>
        private static List<AddLojaNotaFiscalItemCommand> MapearLojaNotaFiscalItens(LnfNotaFiscalEntradaView lnfNotaFiscalEntrada)
        {
            // Base de Calculo
            const int BASE_CALCULO = 100;

            #region Validação para Notas fiscais Autorizadas Canceladas
            // Verifica Nota de Entrada Cancelada
            var IsNotaCancelada = !string.IsNullOrWhiteSpace(lnfNotaFiscalEntrada.ProtocoloCancelamento);
            #endregion

            // Sums of the per-item rounded values, checked against the header amounts once every
            // item is built.
            decimal? totalPorcentagemItemRateio = 0M,
                     totalValorDesconto = 0M,
                     totalValorEncargo = 0M,
                     totalValorRateioSeguro = 0M,
                     totalValorRateioFrete = 0M;

            var lojaNotaFiscalItens = new List<AddLojaNotaFiscalItemCommand>();

            foreach (var item in lnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas)
            {
                // Example: items of 25.00 and 75.00 on a 100.00 invoice give shares of 25.00000
                // and 75.00000. These already total 100, so no share correction follows. A null
                // value or total gives a share of 0.
                decimal porcentagemItemRateio =
                    !IsNotaCancelada ? decimal.Round((item.ValorItem / lnfNotaFiscalEntrada.ValorTotalNf).GetValueOrDefault() * 100, 5) : decimal.Zero;

                // PrecoUnitario divides by the whole part of the quantity, or by the quantity
                // itself when that whole part is 0. QtdeItem keeps only the whole part. Example: a
                // value of 9.00 with a quantity of 1.5 gives 1 unit at 9.00. A quantity of 0.5 for
                // the same value gives a price of 18.00 and QtdeItem 0.
                var lojaNotaFiscalItem = new AddLojaNotaFiscalItemCommand()
                {
                    ClassificacaoFiscal = item.LcfClassifFiscal.CodClassifFiscal,
                    CodigoBarra = item.CodigoBarra,
                    CodigoFiscalOperacao = item.LcfCfop.CodCfop,
                    CodigoItem = item.CodItemFiscal,
                    DescontoItem = !IsNotaCancelada ? item.ValorDescontoItem.HasValue ? item.ValorDescontoItem : 0M : 0M,
                    DescricaoItem = item.DescItemFiscal,
                    ItemNfe = Convert.ToInt16(item.ItemSequencia.GetValueOrDefault()),
                    PesoLiquido = item.PesoLiquido,
                    PorcentagemItemRateio = porcentagemItemRateio,
                    PrecoUnitario = !IsNotaCancelada ? (item.ValorItem / ((int)item.QtdeItem != 0 ? (decimal)(int)item.QtdeItem : (decimal)item.QtdeItem)).GetValueOrDefault() : decimal.Zero,
                    QtdeItem = IsNotaCancelada ? 0 : (int)item.QtdeItem,
                    TributIcms = item.LnfNotaFiscalItemEntradaImpostos.Where(w => w.LcfImposto.DescImposto == "ICMS")?.FirstOrDefault()?.CodSituacaoTributaria ?? null,
                    ValorAproxImpostos = !IsNotaCancelada ? item.LnfNotaFiscalItemEntradaImpostos.Sum(s => s.ValorImposto) ?? null : decimal.Zero,
                    ValorDescontos = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorDescontoNf.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalEntrada.ValorDescontoNf * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorEncargos = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorAcrescimoNf.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalEntrada.ValorAcrescimoNf * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorFrete = !IsNotaCancelada ? item.ValorFrete : decimal.Zero,
                    ValorRateioFrete = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorFrete.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalEntrada.ValorFrete * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorRateioSeguro = !IsNotaCancelada ? lnfNotaFiscalEntrada.ValorSeguro.GetValueOrDefault() != 0 ? decimal.Round((((lnfNotaFiscalEntrada.ValorSeguro * porcentagemItemRateio) / BASE_CALCULO)).GetValueOrDefault(), 2) : decimal.Zero : decimal.Zero,
                    ValorSeguro = !IsNotaCancelada ? item.ValorSeguro : decimal.Zero,
                    LojaNotaFiscalImpostos = MapearLojaNotaFiscalImposto(item.LnfNotaFiscalItemEntradaImpostos, IsNotaCancelada)
                };

                // Incrementa com o valores acimas
                totalPorcentagemItemRateio += lojaNotaFiscalItem.PorcentagemItemRateio;
                totalValorDesconto += lojaNotaFiscalItem.ValorDescontos;
                totalValorEncargo += lojaNotaFiscalItem.ValorEncargos;
                totalValorRateioSeguro += lojaNotaFiscalItem.ValorRateioSeguro;
                // Example: a 2.00 freight over three shares of 33.33333 gives 0.67 per item,
                // totalling 2.01, so the first item later loses 0.01.
                totalValorRateioFrete += lojaNotaFiscalItem.ValorRateioFrete;

                // Position in this list decides which item takes the corrections: always the first
                // one added.
                lojaNotaFiscalItens.Add(lojaNotaFiscalItem);
            }

            #region Compensação de Arredondamento
            // Skipped when cancelled. Otherwise the zero shares would sum to 0, and the first item
            // would be given the full 100 and the full header amounts.
            if (IsNotaCancelada == false)
            {
                // Adds the whole gap between 100 and the total to the first item, whether that gap
                // comes from rounding or from a header total larger than the sum of the items.
                if (totalPorcentagemItemRateio != BASE_CALCULO)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.PorcentagemItemRateio = lojaNotaFiscalItem.PorcentagemItemRateio + (BASE_CALCULO - totalPorcentagemItemRateio);
                }

                // A null header discount makes this test true, but the difference null − total
                // becomes 0 through GetValueOrDefault, so nothing changes.
                if (totalValorDesconto != lnfNotaFiscalEntrada.ValorDescontoNf)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorDescontos = lojaNotaFiscalItem.ValorDescontos + (lnfNotaFiscalEntrada.ValorDescontoNf - totalValorDesconto).GetValueOrDefault();
                }

                // The first item's surcharge takes the header surcharge minus the rounded total,
                // which may be positive or negative.
                if (totalValorEncargo != lnfNotaFiscalEntrada.ValorAcrescimoNf)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorEncargos = lojaNotaFiscalItem.ValorEncargos + (lnfNotaFiscalEntrada.ValorAcrescimoNf - totalValorEncargo).GetValueOrDefault();
                }

                // Insurance is corrected the same way, using the incoming header ValorSeguro.
                if (totalValorRateioSeguro != lnfNotaFiscalEntrada.ValorSeguro)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorRateioSeguro = lojaNotaFiscalItem.ValorRateioSeguro + (lnfNotaFiscalEntrada.ValorSeguro - totalValorRateioSeguro).GetValueOrDefault();
                }

                // Only the spread freight is corrected; the item's own ValorFrete is untouched.
                if (totalValorRateioFrete != lnfNotaFiscalEntrada.ValorFrete)
                {
                    var lojaNotaFiscalItem = lojaNotaFiscalItens.FirstOrDefault();
                    lojaNotaFiscalItem.ValorRateioFrete = lojaNotaFiscalItem.ValorRateioFrete + (lnfNotaFiscalEntrada.ValorFrete - totalValorRateioFrete).GetValueOrDefault();
                }
            }
            #endregion

            // Returned in input order, with any leftovers already placed on the first element.
            return lojaNotaFiscalItens;
        }

        /// <summary>
        /// Incoming counterpart of the tax mapper. It creates one command per tax, in order, and
        /// keeps the name. Base, rate and value are zeroed when the invoice is cancelled, and
        /// otherwise null values become 0.
        /// </summary>
        private static List<AddLojaNotaFiscalImpostoCommand> MapearLojaNotaFiscalImposto(List<LnfNotaFiscalItemEntradaImpostosView> lnfNotaFiscalEntradaImpostoView, bool notaCancelada)
        {
            List<AddLojaNotaFiscalImpostoCommand> lojaNotaFiscalImposto = new List<AddLojaNotaFiscalImpostoCommand>();

            // An item with no taxes produces an empty list.
            foreach (var lnfNotaFiscalEntradaImposto in lnfNotaFiscalEntradaImpostoView)
            {
                lojaNotaFiscalImposto.Add(new AddLojaNotaFiscalImpostoCommand
                {
                    BaseImposto = notaCancelada ? decimal.Zero : lnfNotaFiscalEntradaImposto.ValorBaseImposto.GetValueOrDefault(),
                    NomeImpostoSefaz = lnfNotaFiscalEntradaImposto.LcfImposto.DescImposto,
                    TaxaImposto = notaCancelada ? decimal.Zero : lnfNotaFiscalEntradaImposto.Aliquota.GetValueOrDefault(),
                    ValorImposto = notaCancelada ? decimal.Zero : lnfNotaFiscalEntradaImposto.ValorImposto.GetValueOrDefault()
                });
            }

            return lojaNotaFiscalImposto;
        }
    }
}
