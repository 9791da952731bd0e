/*
 * Holds one installment, with an optional nested AddVendaParcelasMFECommand. AddLojaVendaCommand
 * collects these objects in its VendaParcelas set.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddVendaParcelasCommand
    {
        public int Parcela { get; set; }
        public string CodigoAdministradora { get; set; }
        public string TipoPgto { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted amount reads 0, while ValorCancelado can be null.
        /// </summary>
        public decimal Valor { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Vencimento { get; set; }
        public string NumeroTitulo { get; set; }
        public string Moeda { get; set; }
        public string Agencia { get; set; }
        public string Banco { get; set; }
        public string ContaCorrente { get; set; }
        public string NumeroAprovacaoCartao { get; set; }
        /// <summary>
        /// Reads 0 when omitted.
        /// </summary>
        public int ParcelasCartao { get; set; }
        public decimal? ValorCancelado { get; set; }
        public string ChequeCartao { get; set; }
        public string RedeControladora { get; set; }
        public decimal? Cotacao { get; set; }
        public decimal? ValorMoeda { get; set; }
        public decimal? Troco { get; set; }
        public DateTime? DataHoraTef { get; set; }
        public string ChequeDigito { get; set; }
        public decimal? ValorTac { get; set; }
        public string NsuCancelamento { get; set; }
        public string CnpjCredenciadora { get; set; }
        /// <summary>
        /// A long?, the same type as IdAtendimentoPgto in AddLojaVendaParcelasLogCommand.
        /// </summary>
        public long? IdAtendimentoPgto { get; set; }
        public virtual AddVendaParcelasMFECommand VendaParcelasMFE { get; set; }
    }
}
