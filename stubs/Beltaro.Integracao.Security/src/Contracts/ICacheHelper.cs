// Stand-in for the maker's security library (outside code): its cache helper (the callers use no member).
namespace Beltaro.Integracao.Security.Contracts
{
    public interface ICacheHelper
    {
    }
}
