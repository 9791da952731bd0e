/*
 * Payment-installment command that adds one 64-bit IdAtendimentoPgto to the members of
 * AddVendaParcelasCommand.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class AddVendaParcelasCommandV1 : AddVendaParcelasCommand
{
    public long IdAtendimentoPgto { get; set; }
}
