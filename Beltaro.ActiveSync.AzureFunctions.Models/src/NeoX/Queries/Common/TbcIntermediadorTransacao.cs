/*
 * Has no members, so an instance holds no data of its own.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

public class TbcIntermediadorTransacao
{
}
