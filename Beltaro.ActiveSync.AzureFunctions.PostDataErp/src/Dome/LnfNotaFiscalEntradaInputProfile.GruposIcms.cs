/*
 * Builds the ICMS-group sub-commands of a fiscal document from one inbound item's tax rows, as
 * part of an AutoMapper profile. Each Adicionar helper copies the item's tax list once. It then
 * takes rows whose LcfImposto has a given CodImposto and whose IdImposto equals the row's own
 * IdImposto, and uses the first match for each field. A null item yields a null command, while a
 * non-null item always yields a command, holding 0 or null for any code it lacks. GetCFOP parses a
 * code string, and an after-map step fills the transport complements when the source has items.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Infrastructure.ExceptionExtensions;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalEntradaInputProfile : Profile
{
    /// <summary>
    /// The rate and value come from code 11. ValorOperacaoICMS comes from code 10, but only when
    /// that tax lists a CST whose IdImpostoCst is 51; otherwise it stays 0.
    /// </summary>
    private static AddDiferidoCommand? AdicionarDiferido(LnfNotaFiscalItemEntrada? item)
    {
        if (item is not null)
        {
            // ToList takes one snapshot, so the repeated Where queries below all scan the same
            // fixed list instead of enumerating the source again for each property.
            var impostos = item.LnfNotaFiscalItemEntradaImpostos.ToList();

            return new AddDiferidoCommand
            {
                AliquotaDiferidoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 11.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault(),
                ValorDiferidoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 11.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault(),
                ValorOperacaoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 10.ToString() && x.IdImposto == x.LcfImposto.IdImposto
                                                                                                           && x?.LcfImposto?.LcfImpostoCsts != null && x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == 51)
                                                    ).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()
            };
        }
        return null;
    }

    /// <summary>
    /// Both fields read code 12. The value field takes ValorBaseImposto, not ValorImposto. The
    /// motive is the DescMotivoDesoneracao of the first matching tax's first LcfMotivoDesoneracaos
    /// entry, or null if either one is missing.
    /// </summary>
    private static AddDesoneradoCommand? AdicionarDesonerado(LnfNotaFiscalItemEntrada? item)
    {
        if (item is not null)
        {
            var impostos = item.LnfNotaFiscalItemEntradaImpostos.ToList();

            return new AddDesoneradoCommand
            {
                ValorDesoneradoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 12.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault(),
                MotivoDesoneradoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 12.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => x.LcfImposto.LcfMotivoDesoneracaos.FirstOrDefault()?.DescMotivoDesoneracao).FirstOrDefault()
            };
        }
        return null;
    }

    /// <summary>
    /// All three fields read code 91. They therefore describe the same row only when exactly one
    /// row matches, because each query independently takes its own first match.
    /// </summary>
    private static AddCreditoSimplesNacionalCommand? AdicionarCreditoSimplesNacional(LnfNotaFiscalItemEntrada? item)
    {
        if (item is not null)
        {
            var impostos = item.LnfNotaFiscalItemEntradaImpostos.ToList();

            return new AddCreditoSimplesNacionalCommand
            {
                BaseCalculoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 91.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault(),
                AliquotaICMS = impostos.Where(x => x.LcfImposto.CodImposto == 91.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault(),
                ValorICMS = impostos.Where(x => x.LcfImposto.CodImposto == 91.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault(),
            };
        }
        return null;
    }

    /// <summary>
    /// Fields mix several codes: 17 for the DIFAL base, rate and value; 14 for the destination
    /// rate, partilha and destination value; 13 for the origin value; and "09" for FCP. Codes are
    /// compared as strings, so "09" keeps its leading zero, which 9.ToString() would drop.
    /// PercentualPartilha casts the code-14 rate to int, truncating any fraction, so 40.7 becomes
    /// 40.
    /// </summary>
    private static AddDifalCommand? AdicionarDifal(LnfNotaFiscalItemEntrada? item)
    {
        if (item is not null)
        {
            var impostos = item.LnfNotaFiscalItemEntradaImpostos.ToList();

            return new AddDifalCommand
            {
                ValorBaseICMSDIFAL = impostos.Where(x => x.LcfImposto.CodImposto == 17.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault(),
                AliquotaDestinoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 14.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault(),
                AliquotaICMSDIFAL = impostos.Where(x => x.LcfImposto.CodImposto == 17.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault(),
                ValorICMSDIFAL = impostos.Where(x => x.LcfImposto.CodImposto == 17.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault(),
                PercentualPartilha = impostos.Where(x => x.LcfImposto.CodImposto == 14.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => (int)x.Aliquota).FirstOrDefault(),
                ValorDestinoICMS = impostos.Where(x => x.LcfImposto.CodImposto == 14.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault(),
                ValorOrigemICMS = impostos.Where(x => x.LcfImposto.CodImposto == 13.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault(),
                PercentualFCP = impostos.Where(x => x.LcfImposto.CodImposto == "09" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault(),
                ValorICMSFCP = impostos.Where(x => x.LcfImposto.CodImposto == "09" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()
            };
        }
        return null;
    }

    /// <summary>
    /// Null or empty input gives null. Otherwise Convert.ToInt32 parses the text, so "5102" gives
    /// 5102 and "0102" gives 102. Non-numeric text, including whitespace only, throws instead of
    /// returning null.
    /// </summary>
    private static int? GetCFOP(string? codcfop)
    {
        if (!String.IsNullOrEmpty(codcfop)) { return Convert.ToInt32(codcfop); }

        return null;
    }

    /// <summary>
    /// When the source has no items, dest.ComplementosConhecimentoTransporte is left exactly as it
    /// was.
    /// </summary>
    private void AfterComplementosConhecimentoTransporte(LnfNotaFiscalEntradaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        if (src.LnfNotaFiscalItemEntradas is not null && src.LnfNotaFiscalItemEntradas.Count > 0)
        {
            // With items present, any earlier list is replaced by a fresh one. This leaves an
            // empty list when there is no TbcRedespacho.
            dest.ComplementosConhecimentoTransporte = new List<AddComplementosConhecimentoTransporteCommand>();

            if (src.TbcRedespacho is not null)
            {
                // Adds one entry built by AdicionarTransporte from the redespacho's TbcPfj, with
                // TransportadoraRedeDespacho and SemFrete as fixed arguments.
                dest.ComplementosConhecimentoTransporte.Add(AdicionarTransporte(src.TbcRedespacho.TbcPfj, TipoTransportadoDOME.TransportadoraRedeDespacho, TipoFreteDome.SemFrete));
            }
        }
    }
}
