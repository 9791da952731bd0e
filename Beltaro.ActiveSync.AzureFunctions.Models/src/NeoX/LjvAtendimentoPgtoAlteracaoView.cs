/*
 * Records a change to a sale payment. Most fields come in pairs: the current value and its Novo
 * counterpart, covering payment type, card administrator, amount, title number, card installments
 * and TEF NSU. It also carries the due date, document and bank details, the reason for the change,
 * the installment number, and nullable ids for the payment and for the change itself.
 */
using System;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoPgtoAlteracaoView
    {
        public string TipoPgto { get; set; }
        public string TipoPgtoNovo { get; set; }
        public long? IdAtendimentoPgto { get; set; }
        public string CodigoAdministradora { get; set; }
        public string CodigoAdministradoraNovo { get; set; }
        public decimal? Valor { get; set; }
        public decimal? ValorNovo { get; set; }
        public string NumeroTitulo { get; set; }
        public string NumeroTituloNovo { get; set; }
        public DateTime? Vencimento { get; set; }
        public short? ParcelasCartao { get; set; }
        public short? ParcelasCartaoNovo { get; set; }
        public string CpfCnpj { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string ChequeDigito { get; set; }
        public string NsuTef { get; set; }
        public string NsuTefNovo { get; set; }
        public string MotivoAlteracao { get; set; }
        public int Parcela { get; set; }
        public int? IdAtendimentoPgtoAlteracao { get; set; }
    }
}
