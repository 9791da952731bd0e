/*
 * Adds serialized CodigoFilial, DataVenda and Item alongside the base class's ignored V1
 * properties.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class VendaTrocaOrigemCommandV1 : VendaTrocaOrigemCommand
{
    public string CodigoFilial { get; set; }

    public DateTime DataVenda { get; set; }

    public string Item { get; set; }

}
