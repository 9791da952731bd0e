/*
 * One coupon tied to a promotion, carrying its codes, the returned message and status, and voucher
 * and coupon ids as text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class VendaPromocaoCupomCommand
{
    public int IdPromocao { get; set; }

    public string CodigoCupom { get; set; }

    public string PrefixoCupom { get; set; }

    public string MensagemRetorno { get; set; }

    public string StatusCupom { get; set; }

    public string VoucherNumber { get; set; }

    public string CouponId { get; set; }
}
