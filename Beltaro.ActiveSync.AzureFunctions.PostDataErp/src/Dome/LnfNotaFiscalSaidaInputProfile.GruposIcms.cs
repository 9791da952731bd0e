/*
 * Builds the AddDiferidoCommand, AddDesoneradoCommand, AddCreditoSimplesNacionalCommand and
 * AddDifalCommand for one outgoing invoice item, as private helpers of a partial AutoMapper
 * profile. Each helper copies the item's tax rows into a list. It then fills each field by picking
 * the rows whose linked tax has a fixed code string and whose IdImposto equals that tax's
 * IdImposto, and taking the first one. No state is shared, so the helpers can run in any order.
 */
using AutoMapper;

using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalSaidaInputProfile : Profile
{
    /// <summary>
    /// Takes the rate and value from the code "11" row. ValorOperacaoICMS comes from the code "10"
    /// row, but only when that tax lists a CST whose IdImpostoCst is 51.
    /// </summary>
    private static AddDiferidoCommand? AdicionarDiferido(LnfNotaFiscalItemSaida item)
    {
        // A null item produces a null command rather than a command full of zeros, so callers must
        // handle null.
        if (item is null)
        {
            return null;
        }

        // The rows are copied to a list once, so every field below is filtered from the same
        // snapshot. When two rows match a code, the first in list order wins.
        List<LnfNotaFiscalItemSaidaImposto> Impostos = item.LnfNotaFiscalItemSaidaImpostos.ToList();

        // Rate and values keep their decimals, so 7.6 stays 7.6. Any missing code yields 0.
        return new AddDiferidoCommand()
        {
            AliquotaDiferidoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "11" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault()),
            ValorDiferidoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "11" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()),
            ValorOperacaoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "10" &&
                                                                                                 x.IdImposto == x.LcfImposto.IdImposto &&
                                                                                                 x.LcfImposto != null &&
                                                                                                 x.LcfImposto.LcfImpostoCsts != null &&
                                                                                                 x.LcfImposto.LcfImpostoCsts.Exists(i => i.IdImpostoCst == 51)).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault())
        };
    }

    /// <summary>
    /// Both fields come from the code "12" row. If no such row exists, the value is 0 and the
    /// reason is null.
    /// </summary>
    private static AddDesoneradoCommand? AdicionarDesonerado(LnfNotaFiscalItemSaida item)
    {
        if (item is null)
        {
            return null;
        }

        List<LnfNotaFiscalItemSaidaImposto> Impostos = item.LnfNotaFiscalItemSaidaImpostos.ToList();

        // ValorDesoneradoICMS is read from ValorBaseImposto, not ValorImposto.
        // MotivoDesoneradoICMS is the description of the first reason linked to the tax, and it is
        // null when that tax has no reason.
        return new AddDesoneradoCommand()
        {
            ValorDesoneradoICMS =
                Convert.ToDouble(
                    Impostos.Where(x => x.LcfImposto.CodImposto == "12" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault()),
            MotivoDesoneradoICMS = Impostos.Where(x => x.LcfImposto.CodImposto == "12" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => x.LcfImposto.LcfMotivoDesoneracaos.FirstOrDefault()?.DescMotivoDesoneracao).FirstOrDefault()
        };
    }

    /// <summary>
    /// Base, rate and value all come from the code "91" row. Each is 0 independently when that row
    /// is missing.
    /// </summary>
    private static AddCreditoSimplesNacionalCommand AdicionarCreditoSimplesNacional(LnfNotaFiscalItemSaida item)
    {
        if (item is null)
        {
            return null;
        }

        List<LnfNotaFiscalItemSaidaImposto> Impostos = item.LnfNotaFiscalItemSaidaImpostos.ToList();

        return new AddCreditoSimplesNacionalCommand()
        {
            BaseCalculoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "91" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault()),
            AliquotaICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "91" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault()),
            ValorICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "91" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault())
        };
    }

    /// <summary>
    /// Draws on four codes: "17" gives the DIFAL base, rate and value; "14" gives the destination
    /// rate, share and value; "13" gives the origin value; and "09" gives the FCP rate and value.
    /// </summary>
    private static AddDifalCommand AdicionarDifal(LnfNotaFiscalItemSaida item)
    {
        if (item is null)
        {
            return null;
        }

        List<LnfNotaFiscalItemSaidaImposto> Impostos = item.LnfNotaFiscalItemSaidaImpostos.ToList();

        // PercentualPartilha casts the code "14" rate to int, so the fraction is dropped. A rate
        // of 7.6 becomes 7, while AliquotaDestinoICMS keeps 7.6 from the same row.
        return new AddDifalCommand()
        {
            ValorBaseICMSDIFAL = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "17" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorBaseImposto)).FirstOrDefault()),
            AliquotaDestinoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "14" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault()),
            AliquotaICMSDIFAL = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "17" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault()),
            ValorICMSDIFAL = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "17" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()),
            PercentualPartilha = Impostos.Where(x => x.LcfImposto.CodImposto == "14" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => (int)x.Aliquota).FirstOrDefault(),
            ValorDestinoICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "14" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()),
            ValorOrigemICMS = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "13" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault()),
            PercentualFCP = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "09" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.Aliquota)).FirstOrDefault()),
            ValorICMSFCP = Convert.ToDouble(Impostos.Where(x => x.LcfImposto.CodImposto == "09" && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault())
        };
    }
}
