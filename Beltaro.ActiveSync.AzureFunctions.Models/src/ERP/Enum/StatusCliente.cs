/*
 * Client status flag; INATIVO is zero, so a default value reads as inactive.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
public enum StatusCliente
{
    ATIVO = 1,
    INATIVO = 0
}
