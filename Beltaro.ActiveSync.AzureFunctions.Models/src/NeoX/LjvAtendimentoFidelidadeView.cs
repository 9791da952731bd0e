/*
 * Loyalty movement on a sale: points credited and debited, each with its own nullable timestamp
 * and NSU, plus the program description through LjvFidelidadePrograma.
 */
using System;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoFidelidadeView
    {
        public decimal CreditoPontos { get; set; }
        public DateTime? CreditoDataHora { get; set; }
        public decimal DebitoPontos { get; set; }
        public DateTime? DebitoDataHora { get; set; }
        public string CreditoNsu { get; set; }
        public string DebitoNsu { get; set; }

        public LjvFidelidadeProgramaView LjvFidelidadePrograma { get; set; }
    }
}
