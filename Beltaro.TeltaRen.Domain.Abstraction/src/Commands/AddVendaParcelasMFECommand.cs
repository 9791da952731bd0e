/*
 * Holds integer and string fields plus an optional nested LojaVendaDadosCartaoCommand. Int fields
 * such as Pendente and IndicaCartaoConciliado accept any int, not only 0 or 1, and default to 0.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddVendaParcelasMFECommand
    {
        public int IdPagamento { get; set; }
        public int IdFila { get; set; }
        public int IdReferenciaClient { get; set; }
        public string Retorno { get; set; }
        public int IndicaCartaoConciliado { get; set; }
        public string Cstat { get; set; }
        public int IdPagamentoFinal { get; set; }
        public int Pendente { get; set; }
        public int IdReferenciaClientInicial { get; set; }
        public virtual LojaVendaDadosCartaoCommand VendaDadosCartao { get; set; }
    }
}
