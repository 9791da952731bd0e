/*
 * Describes one payment installment of a sale: number, payment method, amount, due date, bank or
 * card details, currency, change and TEF data, and VendaParcelasMFE. Most values are nullable,
 * while Parcela, Vencimento and ParcelasCartao are value types that default to 0 or
 * DateTime.MinValue when omitted.
 */
using System.Text.Json.Serialization;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddVendaParcelasCommand
    {
        public int Parcela { get; set; }
        public string? CodigoAdministradora { get; set; }
        public string? TipoPgto { get; set; }
        public decimal? Valor { get; set; }
        public DateTime Vencimento { get; set; }
        public string? NumeroTitulo { get; set; }
        public string? Moeda { get; set; }
        public string? Agencia { get; set; }
        public string? Banco { get; set; }
        public string? ContaCorrente { get; set; }
        public string? NumeroAprovacaoCartao { get; set; }
        public int ParcelasCartao { get; set; }
        public decimal? ValorCancelado { get; set; }
        public string? ChequeCartao { get; set; }
        public string? RedeControladora { get; set; }
        public decimal? Cotacao { get; set; }
        public decimal? ValorMoeda { get; set; }
        public decimal? Troco { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public string? ChequeDigito { get; set; }
        public decimal? ValorTac { get; set; }
        public string? NsuCancelamento { get; set; }
        public string? CnpjCredenciadora { get; set; }
        public virtual AddVendaParcelasMFECommand VendaParcelasMFE { get; set; }
        /// <summary>
        /// JsonIgnore keeps this out of serialized payloads and stops System.Text.Json from filling
        /// it, so it gets a value only from code that assigns it.
        /// </summary>
        [JsonIgnore]
        public long? IdAtendimentoPgtoOrigem { get; set; }
    }
}
