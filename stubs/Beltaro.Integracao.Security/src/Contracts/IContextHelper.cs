// Stand-in for the maker's security library (outside code): its context helper (the callers use no member).
namespace Beltaro.Integracao.Security.Contracts
{
    public interface IContextHelper
    {
    }
}
