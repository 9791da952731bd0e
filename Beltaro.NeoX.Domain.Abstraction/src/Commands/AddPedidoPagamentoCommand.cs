/*
 * Describes one payment of a sales order, as listed in AddPedidoVendaCommand.LjvPedidoPgtos. It
 * holds the payment type code, installment, amount and due date, bank and title details, and card
 * TEF data: network, brand, NSU, timestamp and card installment count.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddPedidoPagamentoCommand
{
    public byte LxTipoPgto { get; set; }
    
    public string AdmCartao { get; set; } = default!;

    public string MoedaIndicador { get; set; } = default!;

    public int Parcela { get; set; }
    
    public decimal? Valor { get; set; }
    
    /// <summary>
    /// Non-nullable, so an unset due date is DateTime.MinValue.
    /// </summary>
    public DateTime Vencimento { get; set; }
   
    public string Banco { get; set; } = default!;

    public string Agencia { get; set; } = default!;

    public string ContaCorrente { get; set; } = default!;

    public string NumeroTitulo { get; set; } = default!;

    public string IdRedeControladora { get; set; } = default!;

    public BandeiraTef BandeiraTef { get; set; } = default!;

    public string NsuTef { get; set; } = default!;

    public DateTime? DataHoraTef { get; set; }

    public int ParcelasCartao { get; set; }
}
