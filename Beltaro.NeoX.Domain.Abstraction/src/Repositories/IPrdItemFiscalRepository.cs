/*
 * Looks up a fiscal item's id by code; the int? return can be null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Repositories
{
    public interface IPrdItemFiscalRepository
    {
        int? GetIdItemFiscal(string codItemFiscal);
    }
}
