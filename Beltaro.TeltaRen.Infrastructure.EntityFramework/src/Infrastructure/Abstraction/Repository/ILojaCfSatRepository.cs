/*
 * ProximoIdLojaCfSat returns an int synchronously for one codigoFilial string.
 */
namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ILojaCfSatRepository
    {
        int ProximoIdLojaCfSat(string codigoFilial);
    }
}
