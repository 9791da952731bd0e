/*
 * Carries the settings of an outbound payment condition as a plain data object: descriptions,
 * discounts and charges with their billing flags, installment limits and rounding, and twelve
 * numbered Parcela and Porcentagem slots. It implements no request interface and performs no
 * validation. Ranges, and consistency between fields, are left to whoever fills or consumes it.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddCondSaidasPgtosCommand
    {
        public string CondicaoPgto { get; set; } = null!;
        public string TipoCondicao { get; set; } = null!;
        public string DescCondPgto { get; set; } = null!;
        public int? NumeroParcelas { get; set; }
        public decimal Desconto { get; set; }
        public decimal Encargo { get; set; }
        public decimal DescontoItem { get; set; }
        public bool DescontoFaturamento { get; set; }
        public bool EncargoFaturamento { get; set; }
        public bool DescontoItemFaturamento { get; set; }
        public decimal DiasDescontoVencimento { get; set; }
        public decimal DescontoVencimento { get; set; }
        public int DiasParcela { get; set; }
        /// <summary>
        /// As in AddCondEntPgtosCommand, these nullable slots start at 0 rather than null, while
        /// NumeroParcelas starts null.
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
        public bool CondicaoEspecial { get; set; }
        public decimal ValorMinimoParcelamento { get; set; }
        public decimal ValorMaximoParcelamento { get; set; }
        public int NovoParcelamentoMinimo { get; set; }
        public int NovoParcelamentoMaximo { get; set; }
        public bool IncideSobrePreco { get; set; }
        public decimal PorcAntecipacao { get; set; }
        public bool IndicaParcelasIguais { get; set; }
        /// <summary>
        /// byte? keeps these values in 0–255 or null. Assigning from an int needs an explicit cast,
        /// which wraps silently outside that range unless it runs in a checked context.
        /// </summary>
        public byte? ParcelaArredMenor { get; set; }
        public byte? ParcelaArredMaior { get; set; }
        public int? LxTipoDocumento { get; set; }
        public string CondPgtoEntrada { get; set; } = null!;
        public bool IndicaNaoEnvioBordero { get; set; }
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
        /// <summary>
        /// PorTipoPgto starts false, not null, so null appears only when a caller assigns it
        /// explicitly.
        /// </summary>
        public bool? PorTipoPgto { get; set; } = false;
    }
}
