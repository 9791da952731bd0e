/*
 * Input for adding a store sale, wrapped in an Input property. InputData adds the service type, an
 * optional customer, and the DocFiscalNfeNfce, DocFiscalCfeSat and VendaParcelas collections, all
 * null until assigned.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda;

public class AddLojaVendaCommandInput
{
    public InputData Input { get; set; }

    public class InputData : AddLojaVendaInputData
    {
        public string LxTipoAtendimento { get; set; }
        public virtual AddClientesVarejoCommand Cliente { get; set; }
        public virtual ICollection<AddLojaNotaFiscalCommand> DocFiscalNfeNfce { get; set; }
        public virtual ICollection<AddLojaCFSatCommand> DocFiscalCfeSat { get; set; }
        public virtual ICollection<AddVendaParcelasCommand> VendaParcelas { get; set; }
    }
}
