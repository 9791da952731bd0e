/*
 * Describes one ECF document issued at a store: the issuing equipment, the customer, document
 * counters, totals and cancellation state, plus XmlCfe and ChaveCfe when they are sent. Required
 * amounts are non-nullable decimals, so totals that are not sent become 0.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLjDocumentoECFCommand
    {
        public string? CnpjArredondar { get; set; } // Validado pela Função
        public string? CnpjCredenciadora { get; set; } // Validado pela Função
        public string CodigoFilial { get; set; }
        public string IdEquipamento { get; set; }
        public string? MfAdicional { get; set; }
        public string? Marca { get; set; }
        public string? Modelo { get; set; }
        public string? CpfCnpjCliente { get; set; }
        public string DenominacaoDocumento { get; set; }
        public DateTime? DataFiscal { get; set; }
        /// <summary>
        /// Non-nullable, unlike DataFiscal and DataHoraFimEmissao, so an omitted emission time
        /// becomes DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataHoraEmissao { get; set; }
        public DateTime? DataHoraFimEmissao { get; set; }
        /// <summary>
        /// The six counters from Coo to Crz are nullable ints, so a counter that was not reported
        /// stays null rather than 0.
        /// </summary>
        public int? Coo { get; set; }
        public int? Ccf { get; set; }
        public int? Gnf { get; set; }
        public int? Cdc { get; set; }
        public int? Grg { get; set; }
        public int? Crz { get; set; }
        /// <summary>
        /// DescontoSubtotal, ValorSubtotal, ValorTotalLiq and ValorTrocoTef are non-nullable, so
        /// when absent they default to 0, which cannot be told apart from a real zero.
        /// </summary>
        public decimal DescontoSubtotal { get; set; }
        public string? TipoDescontoSubtotal { get; set; }
        /// <summary>
        /// A nullable byte, so only user numbers from 0 to 255 fit.
        /// </summary>
        public byte? NumeroUsuario { get; set; }
        public string? NomeCliente { get; set; }
        public string? Titulo { get; set; }
        public string? OrdemDescAcresc { get; set; }
        public decimal ValorSubtotal { get; set; }
        public decimal ValorTotalLiq { get; set; }
        public decimal ValorTrocoTef { get; set; }
        public bool Cancelado { get; set; }
        public string? XmlCfe { get; set; }
        public short IdEcf { get; set; }
        public string TipoEcf { get; set; }
        public short Ecf { get; set; }
        public decimal? CancAcrescSubtotal { get; set; }
        public string? ChaveCfe { get; set; }
    }
}
