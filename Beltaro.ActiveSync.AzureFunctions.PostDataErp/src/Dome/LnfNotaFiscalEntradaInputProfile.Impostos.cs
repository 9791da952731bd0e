/*
 * Builds the tax groups of one incoming invoice item for an AutoMapper profile. The single method
 * takes the item rows of the source record that share the item's sequence and fiscal item id,
 * reads their tax rows by tax code, and fills eight commands: ICMS, ICMS ST, IPI, PIS, COFINS,
 * ISSQN, II and INSS. Most numeric fields hold the first matching row's figure converted to double
 * or int, so a tax code with no row gives 0. Other fields are fixed to null, 0 or a constant.
 * After the loop, a group is attached to the returned command only when one of its checked amounts
 * is above zero.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Command = Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.LnfNotaFiscalEntradaCommand;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

/// <summary>
/// Profile para converter dados das Notas Fiscais de Entradas
/// </summary>
public partial class LnfNotaFiscalEntradaInputProfile : Profile
{
    /// <summary>
    /// Returns null only when the source record has no item list. Otherwise it returns a new
    /// command, which may have no group attached when no row matches or every checked amount is
    /// zero. The item argument supplies only the ItemSequencia and IdItemFiscal keys used to pick
    /// rows.
    /// </summary>
    private static AddImpostoCommand AdicionarImpostos(LnfNotaFiscalItemEntrada item,
        LnfNotaFiscalEntradaRequestQuery.Item src)
    {
        if (src.LnfNotaFiscalItemEntradas != null)
        {
            var itens = src.LnfNotaFiscalItemEntradas;

            // The commands are created once, before the loop. When several item rows match, each
            // pass overwrites the fields it sets, so the last matching row wins. The PIS and
            // COFINS situations are set only when non-zero, so they can keep a value from an
            // earlier row.
            var Icms = new AddIcmsCommand();
            var Icmsst = new AddIcmsstCommand();
            var Ipi = new AddIpiCommand();
            var Pis = new AddPisCommand();
            var Cofins = new AddCofinsCommand();
            var Issqn = new AddIssqnCommand();
            var Ii = new AddIiCommand();
            var Inss = new AddInssCommand();

            // Both keys must match; an item row with the same sequence but another fiscal item id
            // is ignored. With no match the loop never runs, and the checks below see only what
            // the new commands start with.
            foreach (var ItemImposto in itens.Where(x =>
                         x.ItemSequencia == item.ItemSequencia && x.IdItemFiscal == item.IdItemFiscal))
            {
                // Every filter below also requires the row's IdImposto to equal its tax
                // definition's own IdImposto, so a row joined to a different definition is
                // skipped.
                var ImpostosList = ItemImposto.LnfNotaFiscalItemEntradaImpostos.ToList();

                #region  ICMS

                // ValorBaseICMS, ValorICMS and AliquotaICMS take the first code "10" row whose
                // definition lists a CST of 0 or 101. The test uses Exists on the definition's CST
                // list, not the row's own CodSituacaoTributaria. A null list makes the comparison
                // with true fail, so that row counts as no match.
                Icms.ValorBaseICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 0 or 101) == true).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Icms.ValorICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 0 or 101) == true).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Icms.AliquotaICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 0 or 101) == true).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                // The taxed, exempt and other bases split code "10" rows by CST set. A definition
                // that lists CSTs from two sets, say 20 and 40, puts the same base into both
                // fields.
                Icms.ValorBaseTributadoICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 0 or 10 or 20 or 101 or 102 or 201 or 202) == true).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                // For example, a definition listing only CST 40 with a row base of 500 gives
                // ValorBaseIsentoICMS 500. ValorICMS stays 0, since its filter needs CST 0 or 101.
                Icms.ValorBaseIsentoICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 30 or 40 or 41 or 103 or 203 or 300 or 400) == true).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                // This base is not part of the attach check after the loop. A row whose definition
                // lists only these CSTs and has no code "10" value therefore does not attach ICMS.
                Icms.ValorBaseOutrosICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 50 or 51 or 60 or 70 or 90 or 500 or 900) == true).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                // The reduced base here and the reduction rate below come only from definitions
                // that list CST 20.
                Icms.ValorBaseICMSReduzido = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 20) == true).Select(x =>
                    Convert.ToDouble(x?.ValorBaseImposto ?? 0)).FirstOrDefault();
                // Codes "19" and "13" have no CST filter, and only their tax value is read.
                Icms.ValorFCPUFDestino = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "19" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Icms.ValorICMSUFRemetente = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "13" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                // Table A is always null. Table B is the row's own situation code converted with
                // Convert.ToInt32, giving 0 when no code "10" row exists.
                Icms.SituacaoTributariaICMSTabA = null;
                Icms.SituacaoTributariaICMSTabB =
                    ImpostosList.Where(x => x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto)
                        .Select(x => Convert.ToInt32(x.CodSituacaoTributaria)).FirstOrDefault();
                // Unlike ValorBaseICMS, this base comes from the first code "10" row whatever CSTs
                // its definition lists.
                Icms.BaseCalculoICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                // Reads the same Aliquota field as AliquotaICMS, but only from a definition that
                // lists CST 20.
                Icms.AliquotaReducaoICMS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "10" && x.IdImposto == x.LcfImposto.IdImposto &&
                    x?.LcfImposto?.LcfImpostoCsts?.Exists(i => i.IdImpostoCst is 20) == true).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Icms.AtivoPermanente = null;
                // These four parts are built from the whole item row rather than from
                // ImpostosList, and they are rebuilt on every matching pass.
                Icms.Difal = AdicionarDifal(ItemImposto);
                Icms.CreditoSimplesNacional = AdicionarCreditoSimplesNacional(ItemImposto);
                Icms.Desonerado = AdicionarDesonerado(ItemImposto);
                Icms.Diferido = AdicionarDiferido(ItemImposto);

                #endregion ICMS

                #region ICMSST

                // The ST base comes from code "12", while the ST value, rate and BaseCalculoICMSST
                // come from code "15". ValorBaseICMSST and BaseCalculoICMSST can therefore differ.
                Icmsst.ValorBaseICMSST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "12" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Icmsst.ValorICMSST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "15" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Icmsst.ValorICMSSTNaoTributado = null;
                // Code "100" supplies the FCP ST value, base and percentage.
                Icmsst.ValorFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "100" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                // Only this retained value reads code "16". The retained base, percentage and
                // ValorRetidoFCPST below all read code "101".
                Icmsst.ValorFCPSTRetido = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "16" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Icmsst.BaseCalculoICMSST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "15" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                // Takes the margin of the first rule of the first row that has rules, whatever its
                // tax code, so a rule on a non-ST tax can supply the markup.
                Icmsst.AliquotaMarkup = ImpostosList.Where(x => x.LcfImposto?.LcfImpostoRegras != null)
                    .Select(x => x.LcfImposto.LcfImpostoRegras.FirstOrDefault())
                    .Select(p => Convert.ToDouble(p?.PorcMargemAgregada))
                    .FirstOrDefault();
                Icmsst.AliquotaICMSST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "15" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Icmsst.ValorNaoTributadoICMSST = null;
                Icmsst.BaseCalculoFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "100" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Icmsst.PercentualFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "100" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Icmsst.BaseCalculoRetidoFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "101" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Icmsst.PercentualRetidoFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "101" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Icmsst.ValorRetidoFCPST = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "101" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();

                #endregion ICMSST

                #region IPI

                // IPI value, base and rate all read code "20". ValorBaseTributadoIPI below repeats
                // BaseCalculoIPI.
                Ipi.ValorIPI = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "20" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Ipi.ValorIPINaoTributado = null;
                // The code "21" value is written both here and to ValorDevolvidoIPI below.
                Ipi.ValorIPIDevolvido = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "21" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Ipi.PeriodoApuracaoIPI = null;
                Ipi.SituacaoTributariaIPI = null;
                Ipi.BaseCalculoIPI = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "20" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Ipi.AliquotaIPI = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "20" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Ipi.QuantidadePautadaIPI = null;
                Ipi.ValorPautadoIPI = null;
                Ipi.ValorNaoTributadoIPI = null;
                Ipi.ValorDevolvidoIPI = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "21" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Ipi.ValorBaseTributadoIPI = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "20" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Ipi.ValorBaseIsentoIPI = null;
                Ipi.ValorBaseOutrosIPI = null;
                Ipi.QuantidadeSeloIPI = null;
                Ipi.SeloControleIPI = null;
                // The id of the first rule of the first code "20" row with rules, as text. It is
                // null when no such row exists.
                Ipi.EnquandramentoLegalIPI = ImpostosList.Where(x =>
                    x?.LcfImposto?.CodImposto == "20" && x.IdImposto == x.LcfImposto?.IdImposto &&
                    x?.LcfImposto?.LcfImpostoRegras != null).Select(x => x.LcfImposto.LcfImpostoRegras.FirstOrDefault())
                    .Select(i => i.IdImpostoRegra).Select(x => x.ToString()).FirstOrDefault();
                // The class is the fixed text "999" for every item.
                Ipi.ClasseEnquadramentoIPI = "999";

                #endregion IPI

                #region PIS

                // PIS reads code "50". COFINS below follows the same pattern with code "60".
                Pis.ValorPIS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "50" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                // This is set to 0 rather than null. The attach check tests it with is > 0, so
                // this field can never attach PIS by itself.
                Pis.ValorPISSTRetido = 0;
                // The row's situation code is converted with Convert.ToInt32. A result of 0 means
                // no code "50" row exists or its code converts to 0.
                var situacao = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "50" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToInt32(x.CodSituacaoTributaria)).FirstOrDefault();

                // A zero situation is skipped, so SituacaoTributariaPIS keeps its previous value.
                // On the first pass that is what the new command starts with; on later passes it
                // can be an earlier row's code.
                if (situacao is not 0)
                {
                    Pis.SituacaoTributariaPIS = situacao;
                }

                Pis.BaseCalculoPIS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "50" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Pis.AliquotaPIS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "50" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();

                Pis.QuantidadeBaseCalculoPIS = null;
                Pis.ValorPautadoPIS = null;
                Pis.ValorImportacaoPIS = null;

                #endregion PIS

                #region COFINS

                Cofins.ValorCOFINS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "60" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Cofins.ValorCOFINSSTRetido = null;
                // This follows the PIS rule: a 0 situation leaves SituacaoTributariaCOFINS
                // untouched.
                var situacaoCofins = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "60" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToInt32(x?.CodSituacaoTributaria)).FirstOrDefault();

                if (situacaoCofins is not 0)
                {
                    Cofins.SituacaoTributariaCOFINS = situacaoCofins;
                }

                Cofins.BaseCalculoCOFINS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "60" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Cofins.AliquotaCOFINS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "60" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Cofins.QuantidadeBaseCalculoCOFINS = null;
                Cofins.ValorPautadoCOFINS = null;
                Cofins.ValorImportacaoCOFINS = null;

                #endregion COFINS

                #region ISS

                // ISSQN reads code "40". Its retained value is always null, so only ValorISSQN can
                // attach the group.
                Issqn.ValorISSQN = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "40" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Issqn.BaseCalculoISSQN = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "40" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Issqn.AliquotaISSQN = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "40" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Issqn.ValorISSRetido = null;

                #endregion ISS

                #region II

                // Base, rate and value read code "25". ValorIOF below reads code "45".
                Ii.BaseCalculoII = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "25" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Ii.AliquotaII = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "25" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Ii.ValorII = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "25" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Ii.ValorIOF = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "45" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();

                #endregion II

                #region INSS

                // INSS reads code "80". Its other checked amounts are null, so only ValorINSS can
                // attach the group.
                Inss.ValorINSS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "80" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                Inss.ValorINSSDevido = null;
                Inss.BaseCalculoINSS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "80" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault();
                Inss.AliquotaINSS = ImpostosList.Where(x =>
                    x.LcfImposto.CodImposto == "80" && x.IdImposto == x.LcfImposto.IdImposto).Select(x =>
                    Convert.ToDouble(x.Aliquota)).FirstOrDefault();
                Inss.ValorSubcontratadosINSS = null;
                Inss.ValorJuizoINSS = null;
                Inss.ValorAdicional = null;
                Inss.ValorAdicionalJuizo = null;
                Inss.ValorServicosAtivoAposentado15Anos = null;
                Inss.ValorServicosAtivoAposentado20Anos = null;
                Inss.ValorServicosAtivoAposentado25Anos = null;

                #endregion INSS
            }

            // Filled after the loop, so whether a group is attached depends on the values left by
            // the last matching row.
            var impostos = new AddImpostoCommand();

            #region AdicionarImpostos

            // In C# a comparison between a null nullable value and 0 is false, so the
            // null-assigned fields in these checks never attach a group. Only the values read from
            // the rows can do that. For example, with ValorICMS 0 and ValorBaseTributadoICMS 100,
            // or with only an exempt base, ICMS is still attached.
            if (Icms.ValorICMS > 0 || Icms.ValorBaseICMSReduzido > 0 || Icms.ValorBaseTributadoICMS > 0 || Icms.ValorBaseIsentoICMS > 0)
            {
                impostos.Icms = Icms;
            }

            // ICMS ST attaches on the code "15" value, the code "12" base or the code "100" FCP
            // value. Rows that carry only retained FCP under codes "16" or "101" do not attach it.
            if (Icmsst.ValorICMSST > 0 || Icmsst.ValorBaseICMSST > 0 || Icmsst.ValorFCPST > 0)
            {
                impostos.Icmsst = Icmsst;
            }

            // Only ValorIPI can attach IPI, because the other two fields are null. A code "21"
            // returned value alone leaves the group off.
            if (Ipi.ValorIPI > 0 || Ipi.ValorBaseIsentoIPI > 0 || Ipi.ValorNaoTributadoIPI > 0)
            {
                impostos.Ipi = Ipi;
            }

            // Only ValorPIS can pass, since ValorImportacaoPIS is null and ValorPISSTRetido is 0.
            if ((Pis.ValorPIS > 0 || Pis.ValorImportacaoPIS > 0 || Pis.ValorPISSTRetido is > 0))
            {
                impostos.Pis = Pis;
            }

            // As with PIS, only ValorCOFINS can attach COFINS.
            if (Cofins.ValorCOFINS > 0 || Cofins.ValorCOFINSSTRetido > 0 || Cofins.ValorImportacaoCOFINS > 0)
            {
                impostos.Cofins = Cofins;
            }

            if (Issqn.ValorISSQN > 0 || Issqn.ValorISSRetido > 0)
            {
                impostos.Issqn = Issqn;
            }

            // This group alone can attach on a rate. For example, a code "25" row with Aliquota 2
            // and ValorImposto 0 still attaches it.
            if (Ii.ValorII > 0 || Ii.ValorIOF > 0 || Ii.AliquotaII > 0)
            {
                impostos.Ii = Ii;
            }

            if (Inss.ValorINSS > 0 || Inss.ValorAdicional > 0 || Inss.ValorINSSDevido > 0 ||
                Inss.ValorJuizoINSS > 0)
            {
                impostos.Inss = Inss;
            }

            #endregion AdicionarImpostos

            // A group that fails its check stays as the new AddImpostoCommand has it.
            return impostos;
        }

        // Reached only when the item list is null. An empty list takes the branch above and
        // returns a command.
        return null;
    }
}
