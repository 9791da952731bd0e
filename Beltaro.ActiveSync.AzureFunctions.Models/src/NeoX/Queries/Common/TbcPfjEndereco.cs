namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// One address of a business partner; IndicaPrincipal marks the main one.
/// </summary>
public class TbcPfjEndereco
{
    public bool IndicaPrincipal { get; set; }
    public string Logradouro { get; set; }
    public string Numero { get; set; }
}
