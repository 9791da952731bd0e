namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Business partner (issuer, recipient, carrier) as the invoice queries return it. Lists stay null,
/// not empty, when the answer leaves them out.
/// </summary>
public class TbcPfj
{
    public string CodigoPfj { get; set; }
    public string CnpjCpf { get; set; }
    public string RazaoSocialNomeCompleto { get; set; }
    public string NomeFantasiaApelido { get; set; }
    public string InscrEstadual { get; set; }
    public string Cep { get; set; }
    public string Logradouro { get; set; }
    public string Numero { get; set; }
    public string Complemento { get; set; }
    public string Bairro { get; set; }
    public string DddFixo { get; set; }
    public string FoneFixo { get; set; }
    public string Email { get; set; }
    public GeoCep GeoCeps { get; set; }
    public TbcPjsa TbcPjsa { get; set; }
    public List<TbcPfjEndereco> TbcPfjEnderecos { get; set; }
    public List<TbcPfjTelefone> TbcPfjTelefones { get; set; }
}
