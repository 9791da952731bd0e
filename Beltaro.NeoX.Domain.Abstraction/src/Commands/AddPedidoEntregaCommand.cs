/*
 * Describes one delivery of a sales order, as listed in AddPedidoVendaCommand.LjvPedidoEntregas.
 * It holds freight, insurance, handling and weight values, delivery type and option, external
 * order and fulfillment ids, and separate delivery and billing addresses, both of type
 * AddEnderecoCommand.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddPedidoEntregaCommand
{
    public string PeriodoEntrega { get; set; } = default!;

    /// <summary>
    /// Monetary and weight values are nullable, so a value that is not sent stays null instead of
    /// 0.
    /// </summary>
    public decimal? ValorFrete { get; set; }

    public decimal? DescontoFrete { get; set; }

    public decimal? ValorSeguro { get; set; }

    public decimal? Peso { get; set; }

    public string MensagemCartao { get; set; } = default!;

    public string ObsEntrega { get; set; } = default!;

    public string IdLocation { get; set; } = default!;

    public int? Volume { get; set; }

    public string IdFulfillment { get; set; } = default!;

    public TipoEntrega TipoEntrega { get; set; } = default!;

    public string OpcaoEntrega { get; set; } = default!;

    public string CodPedidoExterno { get; set; } = default!;

    public bool? AtualizadoOms { get; set; }

    public decimal? TaxaManuseio { get; set; }

    public AddEnderecoCommand EnderecoEntrega { get; set; } = default!;

    public AddEnderecoCommand EnderecoCobranca { get; set; } = default!;
}
