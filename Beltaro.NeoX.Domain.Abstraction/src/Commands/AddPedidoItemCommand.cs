/*
 * Describes one line of a sales order, as listed in AddPedidoVendaCommand.LjvPedidoItems. It holds
 * barcode and sequence, net and to-deliver quantities, gross price, discount and value, a
 * cancellation flag with its reason, a discount reason, item and service types, and an optional
 * delivery sequence id.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddPedidoItemCommand
{
    public string CodBarra { get; set; } = default!;

    /// <summary>
    /// A short, so sequence values above 32767 do not fit.
    /// </summary>
    public short SeqItem { get; set; }

    public string NumeroSerie { get; set; } = default!;

    public bool IndicaEmbrulhaPresente { get; set; }
    
    public decimal QtdeLiquidaItem { get; set; }
    
    public decimal QtdeEntregarItem { get; set; }
    
    /// <summary>
    /// Price, discount and value are nullable, while both quantities are plain decimals that read
    /// as 0 when unset.
    /// </summary>
    public decimal? PrecoBrutoItem { get; set; }
    
    public decimal? DescontoItem { get; set; }
    
    public decimal? ValorItem { get; set; }

    public bool ItemCancelado { get; set; }
    
    public TipoAtendimento TipoAtendimento { get; set; }

    public string? DocumentoOrigem { get; set; }
    
    public string? UrlImagem { get; set; }
    
    public string? UrlSite { get; set; }

    public int? IdSeqEntrega { get; set; }

    public TipoItem TipoItem { get; set; }

    public decimal? ValorFrete { get; set; }

    public decimal? TaxaManuseio { get; set; }

    public string? MotivoCancelamento { get; set; }

    public string? MotivoDesconto { get; set; }
}
