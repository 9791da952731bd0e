/*
 * Holds one payment record: paired payment ids and client reference ids, return and status texts,
 * int flags that read 0 when unset, and optional card data in VendaDadosCartao.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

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
