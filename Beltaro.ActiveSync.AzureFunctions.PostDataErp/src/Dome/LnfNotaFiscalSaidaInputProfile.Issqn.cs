using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Constants;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.EasyY3.QueryOutput.Dome.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common.Constants;
using System.Collections.Generic;
using System.Linq;
using System;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalSaidaInputProfile : Profile
    {
        /// <summary>
        /// Builds one withholding command whose ValorIRRF is the sum of the IRRF tax amounts (code
        /// "30", as for incoming invoices) across all lines of the invoice. Returns null when the
        /// line collection is null or empty.
        /// </summary>
        private static AddIrrfCommand GetIrrf(LnfNotaFiscalSaidaRequestQuery.Item src)
        {
            if (src.LnfNotaFiscalItemSaidas != null && src.LnfNotaFiscalItemSaidas.Count > 0)
            {
                List<LnfNotaFiscalItemSaida> lstLnfNotaFiscalItemSaida = src.LnfNotaFiscalItemSaidas.ToList();
                // Starts at 0 rather than null, so the sum stays a number through the loop.
                double? valorIRRF = 0;
                foreach (LnfNotaFiscalItemSaida lnfNotaFiscalItemSaida in lstLnfNotaFiscalItemSaida)
                {
                    List<LnfNotaFiscalItemSaidaImposto> lstlnfNotaFiscalItemSaidaImposto = lnfNotaFiscalItemSaida.LnfNotaFiscalItemSaidaImpostos.ToList();
                    // Only the first matching IRRF tax of each line counts; a line without one adds
                    // 0. Example: lines with IRRF 12.50 and 7.50 give 20.00.
                    valorIRRF =
                        valorIRRF +
                        lstlnfNotaFiscalItemSaidaImposto.Where(x => x.LcfImposto.CodImposto == 30.ToString() && x.IdImposto == x.LcfImposto.IdImposto).Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault();
                }

                return new AddIrrfCommand
                {
                    ValorIRRF = valorIRRF,
                };
            }

            return null;
        }
    }
}
