/*
 * Logs a change to one payment installment of a store sale. The identifying fields and log
 * metadata are plain strings and dates, while the payment values come in pairs: each of
 * CodigoAdministradora, TipoPgto, Valor, NumeroTitulo, NumeroAprovacaoCartao, ParcelasCartao and
 * ValorCancelado has a matching property suffixed Novo with the same type.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaVendaParcelasLogCommand
    {
        public string CodigoFilial { get; set; }
        /// <summary>
        /// LancamentoCaixa and Parcela are strings here, while AddVendaParcelasCommand holds
        /// Parcela as an int.
        /// </summary>
        public string LancamentoCaixa { get; set; }
        public string Terminal { get; set; }
        public string Parcela { get; set; }
        public string Ticket { get; set; }
        public DateTime DataVenda { get; set; }
        public DateTime DataLog { get; set; }
        public string Tipo { get; set; }
        public string Usuario { get; set; }
        public string MotivoAlteracao { get; set; }
        public string? CodigoAdministradora { get; set; }
        public string? TipoPgto { get; set; }
        public decimal? Valor { get; set; }
        public string? NumeroTitulo { get; set; }
        public string? NumeroAprovacaoCartao { get; set; }
        public int? ParcelasCartao { get; set; }
        public decimal? ValorCancelado { get; set; }
        public string? CodigoAdministradoraNovo { get; set; }
        public string? TipoPgtoNovo { get; set; }
        public decimal? ValorNovo { get; set; }
        public string? NumeroTituloNovo { get; set; }
        public string? NumeroAprovacaoCartaoNovo { get; set; }
        public int? ParcelasCartaoNovo { get; set; }
        public decimal? ValorCanceladoNovo { get; set; }
        /// <summary>
        /// Both ids and Vencimento are nullable and stay null when not sent.
        /// </summary>
        public long? IdAtendimentoPgto { get; set; }
        public int? IdAtendimentoPgtoAlteracao { get; set; }
        public DateTime? Vencimento { get; set; }
    }
}
