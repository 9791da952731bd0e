using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalReferenciadaItemCommandV1
    {
        public string
            CodigoFilial
        {
            get;
            set;
        } // Não é validado! Porque, está sendo preenchido conforme é identificado que o codigo da filial é alterado!

        /// <summary>
        /// NfNumero is a long here, while the invoice commands carry it as a string.
        /// </summary>
        public long NfNumero { get; set; }
        public string SerieNf { get; set; }
        public int ItemImpressao { get; set; }
        /// <summary>
        /// TipoOrigem is an int here, not the TipoOrigemLoja enum used by the V1 invoice.
        /// </summary>
        public int TipoOrigem { get; set; }
        public long IdAtedimentoDevolucao { get; set; }
        public long IdNotaFiscalItemEntrada { get; set; }
        public string? ChaveNfeRef { get; set; }
        public string? ChaveacessoRef { get; set; }
        public string CodItemFiscal { get; set; }
    }
}
