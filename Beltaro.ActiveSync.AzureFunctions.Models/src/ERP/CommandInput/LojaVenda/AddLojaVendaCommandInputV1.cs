/*
 * Extends AddLojaVendaInputDataBase with a Cliente and several V1 collections, some of them
 * nullable. Its LojaVendaProduto holds AddLojaVendaProdutoCommandV1 items, where
 * AddLojaVendaInputData holds AddLojaVendaProdutoCommand items.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda
{
    public class AddLojaVendaCommandInputV1 : AddLojaVendaInputDataBase
    {
        public virtual AddClientesVarejoCommandV1 Cliente { get; set; }

        public virtual ICollection<AddLojaNotaFiscalCommandV1>? DocFiscalNfeNfce { get; set; }

        public virtual ICollection<AddLojaCFSatCommandV1>? DocFiscalCfeSat { get; set; }

        public virtual ICollection<AddLojaVendaParcelasLogCommand> LojaVendaParcelasLogCommand { get; set; }

        public virtual ICollection<AddVendaParcelasCommandV1>? VendaParcelas { get; set; }

        public virtual List<AddLojaNotaFiscalReferenciadaItemCommandV1>? AddLojaNotaFiscalReferenciadaItemsCommand { get; set; }

        public virtual ICollection<AddLojaVendaProdutoCommandV1> LojaVendaProduto { get; set; }

        /// <summary>
        /// Starts as TipoAtendimento.Indefinido, so an object built without this value is not null;
        /// a value supplied by the payload, even null, replaces it.
        /// </summary>
        public TipoAtendimento? LxTipoAtendimento { get; set; } = TipoAtendimento.Indefinido;
    }
}
