using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    /// <summary>
    /// Same coupon with StatusCfe typed as an enum instead of a string.
    /// </summary>
    public class AddLojaCFSatCommandV1 : AddLojaCFSatCommandBase
    {
        // Não é validado! Por que será convertido para enum!
        public Enum.StatusCfeEnun StatusCfe { get; set; }
    }
}
