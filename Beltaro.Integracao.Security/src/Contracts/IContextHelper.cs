namespace Beltaro.Integracao.Security.Contracts
{
    public interface IContextHelper
    {
    }
}
