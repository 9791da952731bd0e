/*
 * Points a return to its original sale by branch, service id, date and item. The three V1
 * properties carry the System.Text.Json JsonIgnore attribute, so that serializer neither writes
 * nor reads them.
 */
using System;
using System.Text.Json.Serialization;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;


public class VendaTrocaOrigemCommand
{
    public string CodigoFilialOrigem { get; set; }

    public long IdAtendimentoOrigem { get; set; }

    public DateTime DataVendaOrigem { get; set; }

    public int ItemOrigem { get; set; }

    [JsonIgnore]
    public string CodigoFilialV1 { get; set; }

    [JsonIgnore]
    public DateTime DataVendaV1 { get; set; }

    [JsonIgnore]
    public string ItemV1 { get; set; }

}
