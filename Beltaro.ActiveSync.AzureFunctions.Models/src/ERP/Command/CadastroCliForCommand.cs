/*
 * Registration data for a party, held by FornecedorCommand.CadastroCliFor: names and tax
 * registrations as text, with address and contact details in EnderecoCliFor and
 * DadosCadastroCliFor, both null unless set.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class CadastroCliForCommand
{
    public string RazaoSocial { get; set; }

    public string RgIe { get; set; }

    public string Contato { get; set; }

    public string Im { get; set; }

    public string InscricaoSuframa { get; set; }

    public string Cnae { get; set; }

    public string Iest { get; set; }

    public int IndicadorFiscalTerceiro { get; set; }

    public string RefAnterior { get; set; }

    public EnderecoCliFor EnderecoCliFor { get; set; }

    public DadosCadastroCliFor DadosCadastroCliFor { get; set; }

}
