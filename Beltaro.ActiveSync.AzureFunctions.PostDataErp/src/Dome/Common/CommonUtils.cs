/*
 * Declares an empty public class with no members and no behavior.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Common
{
    public class CommonUtils
    {

    }
}
