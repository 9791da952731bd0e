/*
 * Records one status byte and its DateTime for a request, pointing back to its
 * CrmFidPedidoResgateBrinde. It has no constructor or collections.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class CrmFidPedidoResgateBrindeStatusLog
{
    public int IdBeltaro { get; set; }

    public int IdPedidoResgateBrinde { get; set; }

    public byte LxStatusPedidoResgateBrinde { get; set; }

    public DateTime DataAlteracaoStatus { get; set; }

    public virtual CrmFidPedidoResgateBrinde IdPedidoResgateBrindeNavigation { get; set; } = null!;
}
