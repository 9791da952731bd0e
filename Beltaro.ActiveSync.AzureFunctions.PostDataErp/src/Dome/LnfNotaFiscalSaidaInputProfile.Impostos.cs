/*
 * Builds the tax part of one outgoing-invoice item inside an AutoMapper profile. AdicionarImpostos
 * finds the source item rows that match the given item and reads their tax rows into eight tax
 * commands: ICMS, ICMS-ST, IPI, PIS, COFINS, ISSQN, II and INSS. Each value is picked by comparing
 * the tax row's code with an enum value rendered as text. The row's own tax id must also equal the
 * id of its linked tax definition. ICMS bases are further sorted by the CST ids on that
 * definition. The commands are then gathered into one AddImpostoCommand: ICMS-ST and IPI are
 * always attached, and the others only when one of their amounts is positive.
 */
using AutoMapper;
using AutoMapper.Internal;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using System.Text.Json;
using IxsalorAzureFunctionsAtualizarNeoxERP.Converter.Profiles.Dome;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalSaidaInputProfile : Profile
{
    /// <summary>
    /// Returns null only when the source has no item list at all. Otherwise it always returns a
    /// command, even when no row matches, in which case only the empty ICMS-ST and IPI parts are
    /// set. When several rows match, each loop pass overwrites the fields, so the last matching
    /// row's values win.
    /// </summary>
    private static AddImpostoCommand? AdicionarImpostos(LnfNotaFiscalItemSaida item, LnfNotaFiscalSaidaRequestQuery.Item src)
    {
        // A null list and an empty list differ. An empty list skips the loop and still yields a
        // command holding blank ICMS-ST and IPI objects.
        if (src.LnfNotaFiscalItemSaidas == null)
            return null;

        var itemSaidas = src.LnfNotaFiscalItemSaidas;

        // The commands are created once, outside the loop, and shared across passes. Fields
        // assigned unconditionally are replaced on every pass. The PIS and COFINS CST fields are
        // set only under a guard, so they can keep a value from an earlier matching row.
        var addIcms = new AddIcmsCommand();
        var addIcmsSt = new AddIcmsstCommand();
        var addIpi = new AddIpiCommand();
        var addPis = new AddPisCommand();
        var addCofins = new AddCofinsCommand();
        var addIssqn = new AddIssqnCommand();
        var addIi = new AddIiCommand();
        var addInss = new AddInssCommand();

        // A row matches only when both the item sequence and the fiscal item id equal those of the
        // target item. Matching on sequence alone could pull in a different fiscal item that has
        // the same position.
        IEnumerable<LnfNotaFiscalItemSaida> itemSaidaLista =
            itemSaidas.Where(x => x.ItemSequencia == item.ItemSequencia
                && x.IdItemFiscal == item.IdItemFiscal);

        foreach (var itemSaida in itemSaidaLista)
        {
            // The tax rows are copied into a list once per matched row, so the dozens of queries
            // below each enumerate that list instead of the original collection.
            var itemSaidaImpostos = itemSaida.LnfNotaFiscalItemSaidaImpostos.ToList();

            // ValorBaseICMS, ValorICMS and AliquotaICMS share one filter: the ICMS code, the id
            // match, and a CST list that contains id 0 or 101. Selecting into double and then
            // calling FirstOrDefault gives 0, not null, when no row passes. A missing tax
            // therefore reads as zero downstream.
            addIcms.ValorBaseICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == 0 || i.IdImpostoCst == 101))
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcms.ValorICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == 0 || i.IdImpostoCst == 101))
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIcms.AliquotaICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == 0 || i.IdImpostoCst == 101))
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            // The CST list decides which bucket a base lands in. The same row can fill the taxed,
            // exempt, other and reduced bases when its CST list holds ids from more than one set.
            addIcms.ValorBaseTributadoICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl00
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl10
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl20
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl101
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv102
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl201
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl202))
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcms.ValorBaseIsentoICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv30
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv40
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv41
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl103
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl203
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv300
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv400))
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcms.ValorBaseOutrosICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv50
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Crn51
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl60
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl70
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl90
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv500
                        || i.IdImpostoCst == (int)ImpostoIcmsCsts.Anv900))
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            // Only rows whose CST list holds Brl20 feed the reduced base. For example, a Brl20 row
            // with base 1000 sets both ValorBaseTributadoICMS and ValorBaseICMSReduzido to 1000.
            // Any CST list with Brl20 passes here, so the first such row in list order supplies
            // the value.
            addIcms.ValorBaseICMSReduzido = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x?.LcfImposto?.LcfImpostoCsts != null
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl20))
                .Select(x => Convert.ToDouble(x?.ValorBaseImposto ?? 0))
                .FirstOrDefault();

            // The destination FCP and sender ICMS values come from their own tax codes. Unlike the
            // main ICMS fields, they have no CST condition.
            addIcms.ValorFCPUFDestino = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsufDestinatario).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIcms.ValorICMSUFRemetente = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsufRemetente).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            // TabA is cleared on every pass. TabB takes the situation code of the first ICMS row
            // regardless of its CSTs. A null code converts to 0, and no matching row also gives 0.
            addIcms.SituacaoTributariaICMSTabA = null;
            addIcms.SituacaoTributariaICMSTabB = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToInt32(x.CodSituacaoTributaria))
                .FirstOrDefault();

            // BaseCalculoICMS reads the same base as ValorBaseICMS but skips the CST condition.
            // For example, an ICMS row with base 500 whose CSTs are only Anv40 gives
            // BaseCalculoICMS 500, ValorBaseICMS 0 and ValorBaseIsentoICMS 500.
            addIcms.BaseCalculoICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            // The reduction rate is the Aliquota of the first ICMS row whose CST list holds Brl20.
            // That is the same row that feeds ValorBaseICMSReduzido.
            addIcms.AliquotaReducaoICMS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icms).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto
                    && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == (int)ImpostoIcmsCsts.Brl20))
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIcms.AtivoPermanente = null;
            // These four helpers receive the whole matched item row, not the tax list prepared
            // above. They are called again on every pass, so only the last matching row's results
            // remain.
            addIcms.Difal = AdicionarDifal(itemSaida);
            addIcms.CreditoSimplesNacional = AdicionarCreditoSimplesNacional(itemSaida);
            addIcms.Desonerado = AdicionarDesonerado(itemSaida);
            addIcms.Diferido = AdicionarDiferido(itemSaida);

            // The two ICMS-ST bases come from different codes. ValorBaseICMSST reads rows coded
            // IcmsstBase, while BaseCalculoICMSST reads the base of the rows coded Icmsst, which
            // also supply the amount and rate.
            addIcmsSt.ValorBaseICMSST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstBase).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcmsSt.ValorICMSST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icmsst).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIcmsSt.ValorICMSSTNaoTributado = null;

            // Three codes feed the FCP-ST fields. IcmsstFaz gives the amount, base and percentage.
            // IcmsstRetido gives ValorFCPSTRetido. IcmsstFazRetido gives the retained base,
            // percentage and ValorRetidoFCPST.
            addIcmsSt.ValorFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFaz).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIcmsSt.ValorFCPSTRetido = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstRetido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIcmsSt.BaseCalculoICMSST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icmsst).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcmsSt.AliquotaMarkup = itemSaidaImpostos
                .Where(x => x.LcfImposto?.LcfImpostoRegras != null)
                .Select(x => x.LcfImposto.LcfImpostoRegras.FirstOrDefault())
                .Select(p => Convert.ToDouble(p?.PorcMargemAgregada))
                .FirstOrDefault();

            addIcmsSt.AliquotaICMSST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.Icmsst).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIcmsSt.ValorNaoTributadoICMSST = null;

            addIcmsSt.BaseCalculoFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFaz).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcmsSt.PercentualFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFaz).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIcmsSt.BaseCalculoRetidoFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFazRetido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIcmsSt.PercentualRetidoFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFazRetido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIcmsSt.ValorRetidoFCPST = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoIcms.IcmsstFazRetido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            // ValorIPI, BaseCalculoIPI, AliquotaIPI and ValorBaseTributadoIPI all read the first
            // IpiDevido row. ValorBaseTributadoIPI therefore always equals BaseCalculoIPI.
            addIpi.ValorIPI = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIpi.ValorIPINaoTributado = null;

            // ValorIPIDevolvido and ValorDevolvidoIPI run the same IpiDevolvido query, so both
            // always carry the same amount.
            addIpi.ValorIPIDevolvido = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevolvido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIpi.PeriodoApuracaoIPI = null;
            addIpi.SituacaoTributariaIPI = null;

            addIpi.BaseCalculoIPI = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIpi.AliquotaIPI = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevido).ToString()
                    && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIpi.QuantidadePautadaIPI = null;
            addIpi.ValorPautadoIPI = null;
            addIpi.ValorNaoTributadoIPI = null;

            addIpi.ValorDevolvidoIPI = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevolvido).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIpi.ValorBaseTributadoIPI = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)Ipi.IpiDevido).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIpi.ValorBaseIsentoIPI = null;
            addIpi.ValorBaseOutrosIPI = null;
            addIpi.QuantidadeSeloIPI = null;

            addIpi.SeloControleIPI = null;

            // This filter is written with null-conditional access. When no IpiDevido row matches,
            // the result is the default of IdNbm's type rather than a converted zero.
            addIpi.EnquandramentoLegalIPI = itemSaidaImpostos
                .Where(x => x != null
                    && x.LcfImposto?.CodImposto == ((int)Ipi.IpiDevido).ToString() 
                    && x.IdImposto == x.LcfImposto?.IdImposto)
                .Select(x => x.IdNbm)
                .FirstOrDefault();

            // The class value is a fixed literal, set for every item no matter what the tax rows
            // hold.
            addIpi.ClasseEnquadramentoIPI = "999";

            addPis.ValorPIS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.PisDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            // The retained PIS-ST amount is pinned to 0. Because of that, it can never satisfy the
            // positive-value test that decides whether PIS is attached.
            addPis.ValorPISSTRetido = 0.0;

            var impostoSituacaoTributariaPis = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.PisDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToInt32(x.CodSituacaoTributaria))
                .FirstOrDefault();

            // Convert.ToInt32 yields an int, and a missing row or null code gives 0. Only a
            // nonzero code is written. With 0, the field keeps whatever an earlier pass or the
            // constructor left in it.
            if (impostoSituacaoTributariaPis != null && impostoSituacaoTributariaPis != 0)
            {
                addPis.SituacaoTributariaPIS = impostoSituacaoTributariaPis;
            }

            addPis.BaseCalculoPIS = itemSaidaImpostos
               .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.PisDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
               .Select(x => Convert.ToDouble(x.ValorBaseImposto))
               .FirstOrDefault();

            addPis.AliquotaPIS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.PisDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addPis.QuantidadeBaseCalculoPIS = null;
            addPis.ValorPautadoPIS = null;
            addPis.ValorImportacaoPIS = null;

            // The COFINS fields mirror PIS, with CofinsDebito in place of PisDebito. The CST guard
            // below follows the same nonzero rule.
            addCofins.ValorCOFINS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.CofinsDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addCofins.ValorCOFINSSTRetido = null;

            var impostoSituacaoTributariaCofins = itemSaidaImpostos
                 .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.CofinsDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                 .Select(x => Convert.ToInt32(x?.CodSituacaoTributaria))
                 .FirstOrDefault();

            if (impostoSituacaoTributariaCofins != null && impostoSituacaoTributariaCofins != 0)
            {
                addCofins.SituacaoTributariaCOFINS = impostoSituacaoTributariaCofins;
            }

            addCofins.BaseCalculoCOFINS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.CofinsDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addCofins.AliquotaCOFINS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.CofinsDebito).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addCofins.QuantidadeBaseCalculoCOFINS = null;
            addCofins.ValorPautadoCOFINS = null;
            addCofins.ValorImportacaoCOFINS = null;

            // The ISSQN amount, base and rate are read from rows coded
            // ImpostoMunicipal.IcmsStRestituicao, each from the first matching row.
            addIssqn.ValorISSQN = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.IcmsStRestituicao).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIssqn.BaseCalculoISSQN = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.IcmsStRestituicao).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIssqn.AliquotaISSQN = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.IcmsStRestituicao).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIssqn.ValorISSRetido = null;

            // The II base, rate and amount come from IIEntrada rows. The IOF amount comes from the
            // separate IiIOFsCP code.
            addIi.BaseCalculoII = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.IIEntrada).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addIi.AliquotaII = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.IIEntrada).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addIi.ValorII = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.IIEntrada).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addIi.ValorIOF = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoFederal.IiIOFsCP).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            // The INSS amount, base and rate are read from rows coded
            // ImpostoMunicipal.RetidoRecolher. Every other INSS field is nulled on each pass.
            addInss.ValorINSS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.RetidoRecolher).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto))
                .FirstOrDefault();

            addInss.ValorINSSDevido = null;

            addInss.BaseCalculoINSS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.RetidoRecolher).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorBaseImposto))
                .FirstOrDefault();

            addInss.AliquotaINSS = itemSaidaImpostos
                .Where(x => x.LcfImposto.CodImposto == ((int)ImpostoMunicipal.RetidoRecolher).ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.Aliquota))
                .FirstOrDefault();

            addInss.ValorAdicional = null;
            addInss.ValorSubcontratadosINSS = null;
            addInss.ValorJuizoINSS = null;
            addInss.ValorAdicionalJuizo = null;
            addInss.ValorServicosAtivoAposentado15Anos = null;
            addInss.ValorServicosAtivoAposentado20Anos = null;
            addInss.ValorServicosAtivoAposentado25Anos = null;
        }

        // Assembly happens once, after the loop, so it only sees the values left by the last
        // matching row.
        var addImpostos = new AddImpostoCommand();

        // ICMS is sent when the amount, the reduced, taxed or exempt base is positive. For
        // example, a Brl20 row with base 800 and amount 0 still attaches ICMS through its reduced
        // base.
        if (addIcms.ValorICMS > 0 || addIcms.ValorBaseICMSReduzido > 0 || addIcms.ValorBaseTributadoICMS > 0 || addIcms.ValorBaseIsentoICMS > 0)
            addImpostos.Icms = addIcms;

        // ICMS-ST and IPI are attached unconditionally. A matched row with none of their codes
        // still sends objects whose amounts are 0.
        addImpostos.Icmsst = addIcmsSt;
        addImpostos.Ipi = addIpi;

        // After at least one pass, ValorImportacaoPIS is null and ValorPISSTRetido is 0. A
        // comparison with null is false, so in practice only ValorPIS decides. For example, a
        // PisDebito row with amount 12.5 attaches PIS, while an amount of 0 with base 100 leaves
        // PIS out.
        if (addPis.ValorPIS > 0 || addPis.ValorImportacaoPIS > 0 || addPis.ValorPISSTRetido > 0)
            addImpostos.Pis = addPis;

        // ValorCOFINSSTRetido and ValorImportacaoCOFINS are null after any pass, so only a
        // positive ValorCOFINS attaches COFINS.
        if (addCofins.ValorCOFINS > 0 || addCofins.ValorCOFINSSTRetido > 0 || addCofins.ValorImportacaoCOFINS > 0)
            addImpostos.Cofins = addCofins;

        // ValorISSRetido is null after any pass, so only a positive ISSQN amount attaches ISSQN.
        if (addIssqn.ValorISSQN > 0 || addIssqn.ValorISSRetido > 0)
            addImpostos.Issqn = addIssqn;

        // II differs from the other taxes here because a positive rate alone suffices. A row with
        // rate 2 and amount 0 still attaches II.
        if (addIi.ValorII > 0 || addIi.ValorIOF > 0 || addIi.AliquotaII > 0)
            addImpostos.Ii = addIi;

        // The extra INSS fields are nulled in the loop, so after any pass only a positive
        // ValorINSS attaches INSS.
        if (addInss.ValorINSS > 0 || addInss.ValorAdicional > 0 || addInss.ValorINSSDevido > 0 || addInss.ValorJuizoINSS > 0)
            addImpostos.Inss = addInss;

        return addImpostos;
    }
}
