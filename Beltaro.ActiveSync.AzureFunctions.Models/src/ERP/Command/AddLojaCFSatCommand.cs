/*
 * Store CF-e SAT command that keeps StatusCfe as a string; everything else comes from
 * AddLojaCFSatCommandBase.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaCFSatCommand : AddLojaCFSatCommandBase
    {
        // Validado pela function como enum!
        public string StatusCfe { get; set; }
    }
}
