namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Company registration record read by the outgoing-invoice profile: company code (Cgce), CNPJ
/// or CPF, municipal registration (Cmun) and state registration.
/// </summary>
public class TbcPjsa
{
    public string Cgce { get; set; }
    public string Cnpj { get; set; }
    public string Cpf { get; set; }
    public string Cmun { get; set; }
    public string NumeroInscricaoEstadual { get; set; }
}
