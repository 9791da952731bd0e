/*
 * Records a promotion coupon handled for a sale ticket, with its code, prefix, return message and
 * status.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaPromocaoCupom
{
    public string CodigoFilial { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    /// <summary>
    /// Separate from DataVenda; both are non-nullable and read the minimum DateTime on a new
    /// instance until they are set.
    /// </summary>
    public DateTime DataHora { get; set; }

    public int IdPromocao { get; set; }

    public string CodigoCupom { get; set; } = null!;

    public string PrefixoCupom { get; set; } = null!;

    public DateTime DataParaTransferencia { get; set; }

    public string MensagemRetorno { get; set; } = null!;

    public string StatusCupom { get; set; } = null!;

    public string Terminal { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public string CouponId { get; set; } = null!;

    public string VoucherNumber { get; set; } = null!;
}
