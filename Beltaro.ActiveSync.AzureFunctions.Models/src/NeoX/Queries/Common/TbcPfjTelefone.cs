namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// One phone number of a business partner.
/// </summary>
public class TbcPfjTelefone
{
    public string Telefone { get; set; }
    public bool Inativo { get; set; }
}
