/*
 * Outgoing payment condition with up to twelve numbered installment and percentage slots. It also
 * carries the discount-for-due-date values and the minimum and maximum amounts and counts for
 * installment plans. The entry condition it is linked to is held as a code in CondPgtoEntrada.
 * Nullable slots stay null when unused.
 */
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class CondSaidasPgtosQueryResult
    {
        /// <summary>
        /// Defaults to "INDEF." when the source supplies no type, unlike the entry condition class
        /// where TipoCondicao starts null.
        /// </summary>
        public string TipoCondicao { get; set; } = "INDEF.";
        public string CondicaoPgto { get; set; }
        public string DescCondPgto { get; set; }
        public int? NumeroParcelas { get; set; }
        /// <summary>
        /// These decimals and ints are non-nullable, so a missing value reads as 0; for example,
        /// ValorMaximoParcelamento unset gives a range of 0 to 0.
        /// </summary>
        public decimal DiasDescontoVencimento { get; set; }
        public decimal DescontoVencimento { get; set; }
        public bool ExclusivoBeltaro { get; set; }
        public decimal ValorMinimoParcelamento { get; set; }
        public decimal ValorMaximoParcelamento { get; set; }
        public int NovoParcelamentoMinimo { get; set; }
        public int NovoParcelamentoMaximo { get; set; }
        /// <summary>
        /// IndicaParcelasIguais is a bool that defaults to false when unset.
        /// </summary>
        public bool IndicaParcelasIguais { get; set; }
        /// <summary>
        /// Code of an entry condition, stored as a plain string with no object reference.
        /// </summary>
        public string CondPgtoEntrada { get; set; }
        /// <summary>
        /// Installment slots 1 to 12; readers must skip null slots rather than treat them as zero.
        /// </summary>
        public int? Parcela1 { get; set; }
        public int? Parcela2 { get; set; }
        public int? Parcela3 { get; set; }
        public int? Parcela4 { get; set; }
        public int? Parcela5 { get; set; }
        public int? Parcela6 { get; set; }
        public int? Parcela7 { get; set; }
        public int? Parcela8 { get; set; }
        public int? Parcela9 { get; set; }
        public int? Parcela10 { get; set; }
        public int? Parcela11 { get; set; }
        public int? Parcela12 { get; set; }
        public decimal? Porcentagem1 { get; set; }
        public decimal? Porcentagem2 { get; set; }
        public decimal? Porcentagem3 { get; set; }
        public decimal? Porcentagem4 { get; set; }
        public decimal? Porcentagem5 { get; set; }
        public decimal? Porcentagem6 { get; set; }
        public decimal? Porcentagem7 { get; set; }
        public decimal? Porcentagem8 { get; set; }
        public decimal? Porcentagem9 { get; set; }
        public decimal? Porcentagem10 { get; set; }
        public decimal? Porcentagem11 { get; set; }
        public decimal? Porcentagem12 { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        /// <summary>
        /// PorTipoPgto is a plain bool flag with no nullable state.
        /// </summary>
        public bool PorTipoPgto { get; set; }
    }
}
