/*
 * Builds the totals section of an outgoing fiscal document command from a sales invoice query
 * item. AfterTotais first turns every invoice item into a per-item tax command through
 * AdicionarImpostos. It then folds that list into one AddTotaisCommand with sums and first-item
 * picks. Money totals such as discounts, freight, insurance, goods value and document value are
 * read straight from the invoice and its items, not from the tax list. IRRF alone comes from
 * GetIrrf over the whole invoice. The method only writes dest.Totais, and only when the invoice
 * has items.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Helpers;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalSaidaInputProfile : Profile
    {
        private void AfterTotais(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            // A null or empty item list skips the whole block and leaves dest.Totais as it was.
            // Past this guard the list has at least one item. So every FirstOrDefault below
            // returns the first item's value rather than a default, and the item-list Sum calls in
            // the discount and goods totals yield a number, never null.
            if (src.LnfNotaFiscalItemSaidas is not null && src.LnfNotaFiscalItemSaidas.Count > 0)
            {
                // Holds one tax command per invoice item, in the same order as
                // src.LnfNotaFiscalItemSaidas. That order matters: the ICMS tax-situation codes
                // and rates, the PIS and COFINS situation codes, and the IPI classification are
                // all taken from entry zero.
                List<AddImpostoCommand> lstImpostos = [];

                // Rates outside ICMS are summed like amounts, for example AliquotaPIS,
                // AliquotaCOFINS, AliquotaIPI, AliquotaINSS, AliquotaISSQN, AliquotaICMSST and
                // AliquotaMarkup. Two items each carrying AliquotaPIS 1.65 give a total
                // AliquotaPIS of 3.3, while two items with ValorPIS 10 and 4.5 give ValorPIS 14.5.
                // By contrast, the ICMS rate fields come from the first item only.
                foreach (var item in src.LnfNotaFiscalItemSaidas)
                {
                    lstImpostos.Add(AdicionarImpostos(item, src));
                }

                // Every value total is a plain Sum over the per-item taxes; ICMS codes and rates
                // come from the first item. Items with a missing tax
                // group or a null field add nothing, and if every item lacks it the total is 0,
                // not null.
                dest.Totais = new AddTotaisCommand
                {
                    Icms = new AddIcmsCommand
                    {
                        ValorBaseICMS = lstImpostos.Sum(x => x.Icms?.ValorBaseICMS),
                        ValorICMS = lstImpostos.Sum(x => x.Icms?.ValorICMS),
                        ValorBaseICMSReduzido = lstImpostos.Sum(x => x.Icms?.ValorBaseICMSReduzido),
                        ValorFCPUFDestino = lstImpostos.Sum(x => x.Icms?.ValorFCPUFDestino),
                        ValorICMSUFRemetente = lstImpostos.Sum(x => x.Icms?.ValorICMSUFRemetente),
                        SituacaoTributariaICMSTabA = lstImpostos.Select(x => x.Icms?.SituacaoTributariaICMSTabA).FirstOrDefault(),
                        SituacaoTributariaICMSTabB = lstImpostos.Select(x => x.Icms?.SituacaoTributariaICMSTabB).FirstOrDefault(),
                        BaseCalculoICMS = lstImpostos.Sum(x => x.Icms?.BaseCalculoICMS),
                        AliquotaICMS = lstImpostos.Select(x => x.Icms?.AliquotaICMS).FirstOrDefault(),
                        AliquotaReducaoICMS = lstImpostos.Select(x => x.Icms?.AliquotaReducaoICMS).FirstOrDefault(),
                        ValorBaseTributadoICMS = lstImpostos.Sum(x => x.Icms?.ValorBaseTributadoICMS),
                        ValorBaseIsentoICMS = lstImpostos.Sum(x => x.Icms?.ValorBaseIsentoICMS),
                        AtivoPermanente = null,
                        Difal = null,
                        CreditoSimplesNacional = null,
                        Desonerado = null,
                        Diferido = null
                    },
                    Icmsst = new AddIcmsstCommand
                    {
                        ValorBaseICMSST = lstImpostos.Sum(x => x.Icmsst?.ValorBaseICMSST),
                        ValorICMSST = lstImpostos.Sum(x => x.Icmsst?.ValorICMSST),
                        ValorICMSSTNaoTributado = lstImpostos.Sum(x => x.Icmsst?.ValorICMSSTNaoTributado),
                        ValorFCPST = lstImpostos.Sum(x => x.Icmsst?.ValorFCPST),
                        ValorFCPSTRetido = lstImpostos.Sum(x => x.Icmsst?.ValorFCPSTRetido),
                        BaseCalculoICMSST = lstImpostos.Sum(x => x.Icmsst?.BaseCalculoICMSST),
                        AliquotaMarkup = lstImpostos.Sum(x => x.Icmsst?.AliquotaMarkup),
                        AliquotaICMSST = lstImpostos.Sum(x => x.Icmsst?.AliquotaICMSST),
                        ValorNaoTributadoICMSST = lstImpostos.Sum(x => x.Icmsst?.ValorNaoTributadoICMSST),
                        BaseCalculoFCPST = lstImpostos.Sum(x => x.Icmsst?.BaseCalculoFCPST),
                        PercentualFCPST = lstImpostos.Sum(x => x.Icmsst?.PercentualFCPST),
                        BaseCalculoRetidoFCPST = lstImpostos.Sum(x => x.Icmsst?.BaseCalculoRetidoFCPST),
                        PercentualRetidoFCPST = lstImpostos.Sum(x => x.Icmsst?.PercentualRetidoFCPST),
                        ValorRetidoFCPST = lstImpostos.Sum(x => x.Icmsst?.ValorRetidoFCPST),
                    },
                    Ipi = new AddIpiCommand
                    {
                        ValorIPI = lstImpostos.Sum(x => x.Ipi?.ValorIPI),
                        ValorIPINaoTributado = null,
                        ValorIPIDevolvido = lstImpostos.Sum(x => x.Ipi?.ValorIPIDevolvido),
                        PeriodoApuracaoIPI = null,
                        SituacaoTributariaIPI = null,
                        BaseCalculoIPI = lstImpostos.Sum(x => x.Ipi?.BaseCalculoIPI),
                        AliquotaIPI = lstImpostos.Sum(x => x.Ipi?.AliquotaIPI),
                        QuantidadePautadaIPI = null,
                        ValorPautadoIPI = null,
                        ValorNaoTributadoIPI = null,
                        ValorDevolvidoIPI = lstImpostos.Sum(x => x.Ipi?.ValorDevolvidoIPI),
                        ValorBaseTributadoIPI = lstImpostos.Sum(x => x.Ipi?.ValorBaseTributadoIPI),
                        ValorBaseIsentoIPI = null,
                        ValorBaseOutrosIPI = null,
                        QuantidadeSeloIPI = null,
                        SeloControleIPI = null,
                        EnquandramentoLegalIPI = lstImpostos.FirstOrDefault()?.Ipi?.ClasseEnquadramentoIPI,
                        ClasseEnquadramentoIPI = "999"
                    },
                    Pis = new AddPisCommand
                    {
                        ValorPIS = lstImpostos.Sum(x => x.Pis?.ValorPIS),
                        ValorPISSTRetido = 0,
                        SituacaoTributariaPIS = lstImpostos.Select(x => x.Pis?.SituacaoTributariaPIS).FirstOrDefault(),
                        BaseCalculoPIS = lstImpostos.Sum(x => x.Pis?.BaseCalculoPIS),
                        AliquotaPIS = lstImpostos.Sum(x => x.Pis?.AliquotaPIS),
                        QuantidadeBaseCalculoPIS = null,
                        ValorPautadoPIS = null,
                        ValorImportacaoPIS = null
                    },
                    Cofins = new AddCofinsCommand
                    {
                        ValorCOFINS = lstImpostos.Sum(x => x.Cofins?.ValorCOFINS),
                        ValorCOFINSSTRetido = null,
                        SituacaoTributariaCOFINS = lstImpostos.Select(x => x.Cofins?.SituacaoTributariaCOFINS).FirstOrDefault(),
                        BaseCalculoCOFINS = lstImpostos.Sum(x => x.Cofins?.BaseCalculoCOFINS),
                        AliquotaCOFINS = lstImpostos.Sum(x => x.Cofins?.AliquotaCOFINS),
                        QuantidadeBaseCalculoCOFINS = null,
                        ValorPautadoCOFINS = null,
                        ValorImportacaoCOFINS = null
                    },
                    Inss = new AddInssCommand
                    {
                        ValorINSS = lstImpostos.Sum(x => x.Inss?.ValorINSS),
                        ValorINSSDevido = null,
                        BaseCalculoINSS = lstImpostos.Sum(x => x.Inss?.BaseCalculoINSS),
                        AliquotaINSS = lstImpostos.Sum(x => x.Inss?.AliquotaINSS),
                        ValorSubcontratadosINSS = null,
                        ValorJuizoINSS = null,
                        ValorAdicional = null,
                        ValorAdicionalJuizo = null,
                        ValorServicosAtivoAposentado15Anos = null,
                        ValorServicosAtivoAposentado20Anos = null,
                        ValorServicosAtivoAposentado25Anos = null
                    },
                    Issqn = new AddIssqnCommand
                    {
                        ValorISSQN = lstImpostos.Sum(x => x.Issqn?.ValorISSQN),
                        BaseCalculoISSQN = lstImpostos.Sum(x => x.Issqn?.BaseCalculoISSQN),
                        AliquotaISSQN = lstImpostos.Sum(x => x.Issqn?.AliquotaISSQN),
                        ValorISSRetido = lstImpostos.Sum(x => x.Issqn?.ValorISSRetido)
                    },
                    Irrf = new AddIrrfCommand
                    {
                        ValorIRRF = GetIrrf(src)?.ValorIRRF
                    },
                    DescontoDespesaOutros = new AddDescontoDespesaOutrosCommand
                    {
                        ValorDescontoLivreComercio = 0,
                        ValorDescontoZonaFranca = 0,

                        ValorTotalDesconto = src?.LnfNotaFiscalItemSaidas?.Sum(x => Convert.ToDouble(x?.ValorDescontoItem ?? 0)) + Convert.ToDouble(src?.ValorDescontoItem ?? 0),
                        ValorOutrasDespesas = src?.LnfNotaFiscalItemSaidas?.Sum(x => Convert.ToDouble(x?.ValorDespesa ?? 0)),
                        ValorFrete = src?.LnfNotaFiscalItemSaidas?.Sum(x => Convert.ToDouble(x?.ValorFrete ?? 0)),
                        ValorSeguro = src?.LnfNotaFiscalItemSaidas?.Sum(x => Convert.ToDouble(x?.ValorSeguro ?? 0)),
                        ValorDeducoes = null
                    },
                    ValorMercadorias = src?.LnfNotaFiscalItemSaidas?.Sum(x => Convert.ToDouble(x?.ValorItem ?? 0)),
                    // No item is sent as a service item (TipoItem), so the services total is 0.
                    ValorServicos = 0,
                    ValorDocumento = Convert.ToDouble(src?.ValorTotalNf ?? 0)
                };
            }
        }
    }
}
