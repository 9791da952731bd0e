/*
 * Holds the fields of an inbound payment condition as a plain data object with no request
 * interface and no checks of its own.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddCondEntPgtosCommand
    {
        public string CondicaoPgto { get; set; } = null!;
        public string TipoCondicao { get; set; } = null!;
        public string DescCondPgto { get; set; } = null!;
        public int? NumeroParcelas { get; set; }
        /// <summary>
        /// The twelve Parcela slots are nullable yet start at 0, so an unset slot reads 0 and
        /// becomes null only by explicit assignment. NumeroParcelas has no initializer and does
        /// start null. Nothing here ties that count to how many slots hold values.
        /// </summary>
        public int? Parcela1 { get; set; } = 0;
        public int? Parcela2 { get; set; } = 0;
        public int? Parcela3 { get; set; } = 0;
        public int? Parcela4 { get; set; } = 0;
        public int? Parcela5 { get; set; } = 0;
        public int? Parcela6 { get; set; } = 0;
        public int? Parcela7 { get; set; } = 0;
        public int? Parcela8 { get; set; } = 0;
        public int? Parcela9 { get; set; } = 0;
        public int? Parcela10 { get; set; } = 0;
        public int? Parcela11 { get; set; } = 0;
        public int? Parcela12 { get; set; } = 0;
        public bool ExclusivoBeltaro { get; set; }
        public bool Inativo { get; set; }
        public decimal Porcentagem1 { get; set; }
        public decimal Porcentagem2 { get; set; }
        public decimal Porcentagem3 { get; set; }
        public decimal Porcentagem4 { get; set; }
        public decimal Porcentagem5 { get; set; }
        public decimal Porcentagem6 { get; set; }
        public decimal Porcentagem7 { get; set; }
        public decimal Porcentagem8 { get; set; }
        public decimal Porcentagem9 { get; set; }
        public decimal Porcentagem10 { get; set; }
        public decimal Porcentagem11 { get; set; }
        public decimal Porcentagem12 { get; set; }
    }
}
