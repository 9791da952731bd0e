/*
 * Computes invoice-level tax and value totals for an incoming invoice and writes them into
 * dest.Totais once its document command is mapped. AfterTotais calls AdicionarImpostos once per
 * item, then folds the resulting commands together. Amounts and most rates are summed, so two
 * items with AliquotaPIS 1.65 give 3.3, while the ICMS situation codes, AliquotaICMS and
 * AliquotaReducaoICMS come from the first item. IRRF comes from GetIrrf on the whole invoice.
 * Discount, expense, freight, insurance and goods totals are summed straight from the item rows
 * rather than from the tax commands, and ValorDocumento is the invoice's ValorTotalNf. Many other
 * fields are fixed at null or 0.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System;
using System.Collections.Generic;
using System.Linq;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalEntradaInputProfile : AutoMapper.Profile
    {
        /// <summary>
        /// Builds the document totals from the items of an invoice. If the invoice has no items, or
        /// the list is null, dest.Totais is never assigned and keeps whatever value it had before.
        /// </summary>
        private void AfterTotais(Item src, Models.Models.Dome.CommandInput.AddDocumentoFiscalCommand dest)
        {
            // This guard means the items list is known to be non-null and non-empty below. The
            // `src?.` and `?.Sum` forms inside the block therefore never produce null for the
            // list-based totals.
            if (src.LnfNotaFiscalItemEntradas != null && src.LnfNotaFiscalItemEntradas.Count > 0)
            {
                // There is one AddImpostoCommand for each item, in item order. FirstOrDefault
                // further down therefore reads the first item's values.
                var impostos = new List<AddImpostoCommand>();

                try
                {
                    // An exception thrown by AdicionarImpostos for any one item stops the whole
                    // loop. Totais is then not assigned at all.
                    foreach (var nota in src.LnfNotaFiscalItemEntradas)
                    {
                        // Each item's taxes are built with the whole invoice passed in, so values
                        // at invoice level can reach every item's command.
                        impostos.Add(AdicionarImpostos(nota, src));
                    }

                    // Most fields are element-wise sums over the per-item commands. The ICMS
                    // situation codes and rates are taken from the first item instead of being
                    // summed.
                    dest.Totais = new AddTotaisCommand()
                    {
                        Icms = new AddIcmsCommand()
                        {
                            ValorBaseICMS = impostos.Sum(x => x.Icms?.ValorBaseICMS),
                            ValorICMS = impostos.Sum(x => x.Icms?.ValorICMS),
                            ValorBaseICMSReduzido = impostos.Sum(x => x.Icms?.ValorBaseICMSReduzido),
                            ValorFCPUFDestino = impostos.Sum(x => x.Icms?.ValorFCPUFDestino),
                            ValorICMSUFRemetente = impostos.Sum(x => x.Icms?.ValorICMSUFRemetente),
                            SituacaoTributariaICMSTabA = impostos.Select(x => x.Icms?.SituacaoTributariaICMSTabA).FirstOrDefault(),
                            SituacaoTributariaICMSTabB = impostos.Select(x => x.Icms?.SituacaoTributariaICMSTabB).FirstOrDefault(),
                            BaseCalculoICMS = impostos.Sum(x => x.Icms?.BaseCalculoICMS),
                            AliquotaICMS = impostos.Select(x => x.Icms?.AliquotaICMS).FirstOrDefault(),
                            AliquotaReducaoICMS = impostos.Select(x => x.Icms?.AliquotaReducaoICMS).FirstOrDefault(),
                            ValorBaseTributadoICMS = impostos.Sum(x => x.Icms?.ValorBaseTributadoICMS),
                            ValorBaseIsentoICMS = impostos.Sum(x => x.Icms?.ValorBaseIsentoICMS),
#pragma warning disable CS0618
                            AtivoPermanente = null,
                            Difal = null,
                            CreditoSimplesNacional = null,
                            Desonerado = null,
                            Diferido = null
#pragma warning restore CS0618
                        },
                        Icmsst = new AddIcmsstCommand()
                        {
                            ValorBaseICMSST = impostos.Sum(x => x.Icmsst?.ValorBaseICMSST),
                            ValorICMSST = impostos.Sum(x => x.Icmsst?.ValorICMSST),
                            ValorICMSSTNaoTributado = impostos.Sum(x => x.Icmsst?.ValorICMSSTNaoTributado),
                            ValorFCPST = impostos.Sum(x => x.Icmsst?.ValorFCPST),
                            ValorFCPSTRetido = impostos.Sum(x => x.Icmsst?.ValorFCPSTRetido),
                            BaseCalculoICMSST = impostos.Sum(x => x.Icmsst?.BaseCalculoICMSST),
                            AliquotaMarkup = impostos.Sum(x => x.Icmsst?.AliquotaMarkup),
                            AliquotaICMSST = impostos.Sum(x => x.Icmsst?.AliquotaICMSST),
                            ValorNaoTributadoICMSST = impostos.Sum(x => x.Icmsst?.ValorNaoTributadoICMSST),
                            BaseCalculoFCPST = impostos.Sum(x => x.Icmsst?.BaseCalculoFCPST),
                            PercentualFCPST = impostos.Sum(x => x.Icmsst?.PercentualFCPST),
                            BaseCalculoRetidoFCPST = impostos.Sum(x => x.Icmsst?.BaseCalculoRetidoFCPST),
                            PercentualRetidoFCPST = impostos.Sum(x => x.Icmsst?.PercentualRetidoFCPST),
                            ValorRetidoFCPST = impostos.Sum(x => x.Icmsst?.ValorRetidoFCPST)
                        },
#pragma warning disable CS0612 // Type or member is obsolete
                        Ipi = new AddIpiCommand()
                        {
                            ValorIPI = impostos.Sum(x => x.Ipi?.ValorIPI),
                            ValorIPINaoTributado = null,
                            ValorIPIDevolvido = impostos.Sum(x => x.Ipi?.ValorIPIDevolvido),
                            PeriodoApuracaoIPI = null,
                            SituacaoTributariaIPI = null,
                            BaseCalculoIPI = impostos.Sum(x => x.Ipi?.BaseCalculoIPI),
                            AliquotaIPI = impostos.Sum(x => x.Ipi?.AliquotaIPI),
                            QuantidadePautadaIPI = null,
                            ValorPautadoIPI = null,
                            ValorNaoTributadoIPI = null,
                            ValorDevolvidoIPI = impostos.Sum(x => x.Ipi?.ValorDevolvidoIPI),
                            ValorBaseTributadoIPI = impostos.Sum(x => x.Ipi?.ValorBaseTributadoIPI),
                            ValorBaseIsentoIPI = null,
                            ValorBaseOutrosIPI = null,
                            QuantidadeSeloIPI = null,
                            SeloControleIPI = null,
                            EnquandramentoLegalIPI = impostos.FirstOrDefault()?.Ipi?.ClasseEnquadramentoIPI,
                            ClasseEnquadramentoIPI = "999"
                        },
#pragma warning restore CS0612 // Type or member is obsolete
                        Pis = new AddPisCommand()
                        {
                            ValorPIS = impostos.Sum(x => x.Pis?.ValorPIS),
                            ValorPISSTRetido = 0,
                            SituacaoTributariaPIS = impostos.Select(x => x.Pis?.SituacaoTributariaPIS).FirstOrDefault(),
                            BaseCalculoPIS = impostos.Sum(x => x.Pis?.BaseCalculoPIS),
                            AliquotaPIS = impostos.Sum(x => x.Pis?.AliquotaPIS),
                            QuantidadeBaseCalculoPIS = null,
                            ValorPautadoPIS = null,
                            ValorImportacaoPIS = null
                        },
                        Cofins = new AddCofinsCommand()
                        {
                            ValorCOFINS = impostos.Sum(x => x.Cofins?.ValorCOFINS),
                            ValorCOFINSSTRetido = null,
                            SituacaoTributariaCOFINS = impostos.Select(x => x.Cofins?.SituacaoTributariaCOFINS).FirstOrDefault(),
                            BaseCalculoCOFINS = impostos.Sum(x => x.Cofins?.BaseCalculoCOFINS),
                            AliquotaCOFINS = impostos.Sum(x => x.Cofins?.AliquotaCOFINS),
                            QuantidadeBaseCalculoCOFINS = null,
                            ValorPautadoCOFINS = null,
                            ValorImportacaoCOFINS = null
                        },
#pragma warning disable CS0612 // Type or member is obsolete
                        Inss = new AddInssCommand()
                        {
                            ValorINSS = impostos.Sum(x => x.Inss?.ValorINSS),
                            ValorINSSDevido = null,
                            BaseCalculoINSS = impostos.Sum(x => x.Inss?.BaseCalculoINSS),
                            AliquotaINSS = impostos.Sum(x => x.Inss?.AliquotaINSS),
                            ValorSubcontratadosINSS = null,
                            ValorJuizoINSS = null,
                            ValorAdicional = null,
                            ValorAdicionalJuizo = null,
                            ValorServicosAtivoAposentado15Anos = null,
                            ValorServicosAtivoAposentado20Anos = null,
                            ValorServicosAtivoAposentado25Anos = null
                        },
#pragma warning restore CS0612 // Type or member is obsolete
                        Issqn = new AddIssqnCommand()
                        {
                            ValorISSQN = impostos.Sum(x => x.Issqn?.ValorISSQN),
                            BaseCalculoISSQN = impostos.Sum(x => x.Issqn?.BaseCalculoISSQN),
                            AliquotaISSQN = impostos.Sum(x => x.Issqn?.AliquotaISSQN),
                            ValorISSRetido = impostos.Sum(x => x.Issqn?.ValorISSRetido)
                        },
                        Irrf = new AddIrrfCommand()
                        {
                            ValorIRRF = GetIrrf(src)?.ValorIRRF
                        },
                        DescontoDespesaOutros = new AddDescontoDespesaOutrosCommand()
                        {
                            ValorDescontoLivreComercio = 0,
                            ValorDescontoZonaFranca = 0,
                            ValorTotalDesconto = src?.LnfNotaFiscalItemEntradas?.Sum(x => Convert.ToDouble(x?.ValorDescontoItem)) + Convert.ToDouble(src?.ValorDescontoItem),
                            ValorOutrasDespesas = src?.LnfNotaFiscalItemEntradas?.Sum(x => Convert.ToDouble(x?.ValorDespesa)),
                            ValorFrete = src?.LnfNotaFiscalItemEntradas?.Sum(x => Convert.ToDouble(x?.ValorFrete)),
                            ValorSeguro = src?.LnfNotaFiscalItemEntradas?.Sum(x => Convert.ToDouble(x?.ValorSeguro)),
                            ValorDeducoes = null
                        },
                        ValorMercadorias = src?.LnfNotaFiscalItemEntradas?.Sum(x => Convert.ToDouble(x?.ValorItem)),
                        // No item is sent as a service item (TipoItem), so the services total is 0.
                        ValorServicos = 0,
                        ValorDocumento = Convert.ToDouble(src?.ValorTotalNf)
                    };
                }
                catch (Exception ex)
                {
                    // A new plain Exception replaces the original one and carries only its
                    // message. The inner exception and its stack trace are lost, so the text
                    // "AfterTotais" is the only pointer back to this place.
                    throw new Exception($"Erro em (private void AfterTotais) -> {ex.Message}");
                }
            }
        }
    }
}
