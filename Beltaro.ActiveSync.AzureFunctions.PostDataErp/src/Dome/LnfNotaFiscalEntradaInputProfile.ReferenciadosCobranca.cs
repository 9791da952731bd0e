/*
 * Maps a source fiscal entry note into the command pieces for referenced fiscal coupons,
 * referenced fiscal documents and billing with payments, as static helpers plus an instance hook
 * of the AutoMapper profile. Each helper reads only the first element of the collections it uses:
 * the first coupon, the first entry item's related items, and the first payment. The two list
 * builders return null rather than an empty list when their source data is absent. AfterCobranca
 * fills the destination after the main mapping by replacing its billing block.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalEntradaInputProfile : Profile
    {
        /// <summary>
        /// Always returns null, whatever the source, so no delivery location is produced.
        /// </summary>
        public static AddLocalColetaEntregaCommand GetLocalDeEntrega(Item src) => null;

        /// <summary>
        /// Produces at most one command, built from the note's fiscal model and its first
        /// referenced coupon. It returns null when the model or that coupon is missing.
        /// </summary>
        public static List<AddCuponsFiscaisReferenciadoCommand> GetCuponsFiscaisReferenciado(Item src)
        {
            List<AddCuponsFiscaisReferenciadoCommand> commands = new();
            if (src.LcfModeloFiscal != null && src.LnfNotaFiscalCupomReferenciados.FirstOrDefault() != null)
            {
                LcfModeloFiscal modelo =  src.LcfModeloFiscal;
                commands.Add(new AddCuponsFiscaisReferenciadoCommand
                {
                    Modelo = Convert.ToInt32(modelo.CodModeloFiscal),
                    NumeroDocumento = Convert.ToInt32(src.LnfNotaFiscalCupomReferenciados.FirstOrDefault()?.NumeroCoo ?? "0"),
                    SerieFabricacaoECF = null,
                    NumeroCaixaECF = null,
                    DataEmissao = src.LnfNotaFiscalCupomReferenciados.FirstOrDefault().DataEmissaoCupom
                });
                return commands;
            }
            return null;
        }

        /// <summary>
        /// Builds one command per related entry of the first entry item only. Related entries on
        /// later items are not read.
        /// </summary>
        public static List<AddDocumentosFiscaisReferenciadoCommand> GetSerieDocumentoFiscalRelacionado(Item src)
        {
            List<AddDocumentosFiscaisReferenciadoCommand> commands = new();
            if (src.LnfNotaFiscalItemEntradas != null && src.LnfNotaFiscalItemEntradas.Count > 0)
            {
                LnfNotaFiscalItemRelacionado? itemRelacionado = src.LnfNotaFiscalItemEntradas.FirstOrDefault()
                    ?.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas
                    ?.FirstOrDefault();

                // Returns null, not an empty list, when the first entry item has no related
                // entries.
                if (itemRelacionado == null) return null;

                // Pairs each related entry with a fresh command, so the loop can deconstruct both
                // and fill the command in place.
                var relacionados = src.LnfNotaFiscalItemEntradas.FirstOrDefault()?.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas.Cast<LnfNotaFiscalItemRelacionado>()
                    .Select(itemr => new { itemr, nfReferenciado = new AddDocumentosFiscaisReferenciadoCommand() })
                    .Select(a => (a.itemr, a.nfReferenciado));

                foreach (var (itemr, nfReferenciado) in relacionados)
                {
                    LnfNotaFiscalRelacionado? rel = itemr.IdNotaFiscalRelacionadaNavigation;

                    // Operation and issuer are fixed at 0, and the partner is an empty object.
                    nfReferenciado.Operacao = 0;
                    nfReferenciado.Emitente = 0;
                    nfReferenciado.Parceiro = new();
                    // The model comes from the note itself, not from the related document.
                    nfReferenciado.Modelo = Convert.ToInt32(src.LcfModeloFiscal.CodModeloFiscal);
                    nfReferenciado.Serie = rel?.SerieNf;
                    nfReferenciado.Subserie = null;
                    // A missing number becomes 0, and a missing emission date below becomes
                    // DateTime.MinValue.
                    nfReferenciado.NumeroDocumento = rel?.NumeroNf != null
                        ? Convert.ToInt64(rel?.NumeroNf)
                        : 0;

                    nfReferenciado.DataEmissao = rel?.DataEmissaoNf != null
                        ? Convert.ToDateTime(itemr.IdNotaFiscalRelacionadaNavigation?.DataEmissaoNf)
                        : DateTime.MinValue;
                    nfReferenciado.ChaveNFe = rel?.ChaveAcessoNf;

                    commands.Add(nfReferenciado);
                }

                return commands;
            }
            return null;
        }

        /// <summary>
        /// Always overwrites dest.Cobranca with an invoice whose fields are all null and a single
        /// installment whose fields are all null. Pagamentos is assigned only when a valid first
        /// payment exists.
        /// </summary>
        private void AfterCobranca(Item src, AddDocumentoFiscalCommand dest)
        {
            if (src == null) return;
            List<AddCommandPagamento> pagamento = new();

            dest.Cobranca = new()
            {
                Fatura = new()
                {
                    Emitente = null,
                    TituloCredito = null,
                    Numero = null,
                    DescricaoComplementar = null,
                    Valor = null,
                    NumeroParcelas = null
                },
                Parcelas = new()
                {
                    new()
                    {
                        NumeroParcela = null,
                        DataVencimento = null,
                        DataPagamento = null,
                        ValorPrincipal = null,
                        ValorMulta = null,
                        ValorJuros = null,
                        ValorPago = null
                    }
                }
            };

            if (src is not null)
            {
                // Convert.ToInt32 of a null value yields 0, so a missing payment or payment form
                // fails the check below.
                int formaPagamentoNfe = Convert.ToInt32(src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.LxFormaPagamentoNfe);
                double valorTotal = Convert.ToDouble(src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.ValorPagamento ?? 0);

                // Example: a payment form of 3 with a value of 150.0 adds one payment. A value of
                // 0 leaves Pagamentos unassigned.
                if (formaPagamentoNfe > 0 && valorTotal > 0)
                {
                    pagamento.Add(new()
                    {
                        NumeroSequencia = 0,
                        FormaPagamento = Convert.ToInt32(src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.LxFormaPagamentoNfe),
                        ValorPagamento = Convert.ToDouble(src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.ValorPagamento),
                        ValorTroco = Convert.ToDouble(src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.ValorTroco),
                        TipoIntegracao = src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.LxBandeiraOperadoraCartao != null ? 1 : 0,
                        CnpjCredenciadoraCartao = src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.CnpjCredenciadoraCartao,
                        BandeiraOperadoraCartao = null,
                        NumeroAutorizacaoOperacaoCartao = src.LnfNotaFiscalPagamentos?.FirstOrDefault()?.NumeroAutorizacaoCartao
                    });

                    dest.Cobranca.Pagamentos = pagamento;
                }
            }
        }
    }
}
