/*
 * Retail customer carried inside EntradasCommand, with identity and classification codes as text
 * and address and registration details in two nested objects that stay null unless set. PfPj is a
 * plain bool, so a missing value reads as false.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class ClientesVarejoCommand
{
    public string CodigoCliente { get; set; }

    public string Conceito { get;  set; }

    public string TipoVarejo { get;  set; }

    public string ClienteVarejo { get;  set; }

    public string Filial { get;  set; }

    public string Pontualidade { get;  set; }

    public string TipoBloqueio { get;  set; }

    public bool PfPj { get;  set; }

    public string RgIe { get;  set; }

    public string CpfCgc { get;  set; }

    public EnderecoClientesVarejo EnderecoClientesVarejo { get;  set; }
    public DadosCadastroClientesVarejo DadosCadastroClientesVarejo { get;  set; }
}
