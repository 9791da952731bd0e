/*
 * Entry payment condition with up to twelve installment slots. Each ParcelaN and PorcentagemN pair
 * sits in numbered fields rather than a list. Nullable values let unused slots stay null.
 * NumeroParcelas is stored separately and is not checked against how many slots are filled.
 */
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class CondEntPgtosQueryResult
    {
        public string CondicaoPgto { get; set; }
        public string TipoCondicao { get; set; }
        public string DescCondPgto { get; set; }
        /// <summary>
        /// Nullable, so a condition whose count is unknown reads as null instead of zero.
        /// </summary>
        public int? NumeroParcelas { get; set; }
        public bool ExclusivoBeltaro { get; set; }
        public bool Inativo { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        /// <summary>
        /// Twelve fixed installment slots; a loop over them must address each field by name, for
        /// example through Utils.GetPropValue with "Parcela" plus the index.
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
        /// <summary>
        /// Percentage slots matching the Parcela slots by number; nothing here checks that they add
        /// up to any total.
        /// </summary>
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
    }
}
