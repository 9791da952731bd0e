/*
 * Holds the fields shared by AddLojaVendaInputData and AddLojaVendaCommandInputV1. The properties
 * carry no JsonProperty attributes, so the wire names follow the property names under the
 * serializer's naming settings. Money values are decimal here, unlike the double amounts of the
 * Dome models, so base-ten values such as 0.10 are kept exactly.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda
{
    public class AddLojaVendaInputDataBase
    {
        public string CodigoFilial { get; set; }

        public long IdAtendimento { get; set; }

        public string Terminal { get; set; }

        public string CodCaixaVendedor { get; set; }

        /// <summary>
        /// Digitacao and Data are non-nullable, so a missing value leaves DateTime.MinValue;
        /// DataHoraCancelamento below is the only nullable date.
        /// </summary>
        public DateTime Digitacao { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// Nullable, unlike Desconto, so a missing payment discount stays null instead of reading
        /// as 0.
        /// </summary>
        public decimal? DescontoPgto { get; set; }

        public decimal TotalVenda { get; set; }

        public decimal ValorCancelado { get; set; }

        public short? CanceladoFiscal { get; set; }

        public decimal? DescontoPgtoCanc { get; set; }

        public string CpfcnpjCliente { get; set; }

        public string CodigoVendedor { get; set; }

        public string OperacaoVenda { get; set; }

        public string CodigoTabPreco { get; set; }

        public decimal Comissao { get; set; }

        public decimal Desconto { get; set; }

        public int QtdeTotal { get; set; }

        public decimal ValorVendaProd { get; set; }

        public decimal ValorTroca { get; set; }

        public int QtdeTrocaTotal { get; set; }

        public string GerenteLoja { get; set; }

        public string GerentePeriodo { get; set; }

        public int TotalQtdeCancelada { get; set; }

        public DateTime? DataHoraCancelamento { get; set; }

        public string PeriodoFechamento { get; set; }

        public decimal ValorIpi { get; set; }

        public decimal? ValorFrete { get; set; }

        public virtual AddIntermediadorCommand? Intermediador { get; set; }

        public virtual ICollection<VendaPromocaoCommand>? VendaPromocao { get; set; }

        public virtual ICollection<AddLjDocumentoECFCommand>? DocFiscalEcf { get; set; }
    }
}
