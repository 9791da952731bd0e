// Stand-in for the maker's security library (outside code): the tenant data the handlers read.
namespace Beltaro.Integracao.Security.Contracts
{
    /// <summary>
    /// Tenant data of the authenticated caller: which database to use and the ids recorded on
    /// every row written to it.
    /// </summary>
    public interface IBusinessHelper
    {
        string GetConnectionString(string connectionName);

        int GetIdBeltaro(string connectionName, string? chaveCliente = null);

        int GetIdMelravia();

        string GetNomeAutenticacao();
    }
}
