/*
 * Assigns a seller to a sale ticket, with commission, type and presence flags, and references the
 * sale, the seller record and a customer record.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaVendedore
{
    public string CodigoFilial { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    /// <summary>
    /// A non-nullable short that reads 0 on a new instance; Vendedor and VendedorNavigation are
    /// separate values, and this class does not keep them in step with it.
    /// </summary>
    public short IdVendedor { get; set; }

    public string Vendedor { get; set; } = null!;

    public decimal? Comissao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? TipoVendedor { get; set; }

    public string CodigoCliente { get; set; } = null!;

    public bool AcessoGerencial { get; set; }

    public bool Ausente { get; set; }

    public virtual ClientesVarejo CodigoClienteNavigation { get; set; } = null!;

    public virtual LojaVendum LojaVendum { get; set; } = null!;

    public virtual LojaVendedore VendedorNavigation { get; set; } = null!;
}
