/*
 * Gives an IDbConnection per store id, optionally by prefix, and a monitor one.
 */
using System.Data;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
public interface IConnectionFactory
{
    IDbConnection Connection(int idBeltaro);
    IDbConnection Connection(string prefix, int idBeltaro);
    IDbConnection MonitorConnection();
}
