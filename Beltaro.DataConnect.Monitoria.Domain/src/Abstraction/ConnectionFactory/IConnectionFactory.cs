using System.Data;

namespace Beltaro.DataConnect.Monitoria.Domain.Abstraction.ConnectionFactory;

/// <summary>
/// Opens a new connection to the monitoring database on each call.
/// </summary>
public interface IConnectionFactory
{
    IDbConnection Connection();
}
