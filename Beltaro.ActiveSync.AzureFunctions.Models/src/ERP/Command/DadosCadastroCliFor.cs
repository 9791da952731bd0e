/*
 * Contact details for a CliFor registration; every member is text or nullable, so absent fields
 * stay null.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class DadosCadastroCliFor
{
    public DateTime? Aniversario { get; set; }

    public string Ddi { get; set; }

    public string Ddd { get; set; }

    public string Telefone { get; set; }

    public string Ramal { get; set; }

    public string DddFax { get; set; }

    public string Fax { get; set; }

    public string Email { get; set; }
}
