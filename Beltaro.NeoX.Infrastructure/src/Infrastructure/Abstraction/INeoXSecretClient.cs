/*
 * Supplies a user ID and a password as strings through two parameterless methods.
 */
namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface INeoXSecretClient
    {
        string UserID();
        string Password();
    }
}
