using System.Data;

namespace Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory
{
    public interface IConnectionFactory
    {
        /// <summary>
        /// A new, unopened connection that the caller owns and disposes.
        /// </summary>
        IDbConnection Connection();
    }
}
