/*
 * Holds one request: the client, the item and the store it refers to, a byte status, a count, a
 * decimal total, and the request, completion and status-change DateTimes. The status byte and
 * DataAlteracaoStatus match the fields of CrmFidPedidoResgateBrindeStatusLog, whose entries sit in
 * the second collection. Nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidPedidoResgateBrinde
{
    public CrmFidPedidoResgateBrinde()
    {
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
        CrmFidPedidoResgateBrindeStatusLogs = new HashSet<CrmFidPedidoResgateBrindeStatusLog>();
    }

    public int IdBeltaro { get; set; }

    public int IdPedidoResgateBrinde { get; set; }

    public int IdClienteFidelidade { get; set; }

    public int IdPremioBrinde { get; set; }

    public int IdLoja { get; set; }

    public byte LxStatusPedidoResgateBrinde { get; set; }

    public int QtdBrindes { get; set; }

    /// <summary>
    /// QtdPontosTotal is its own stored decimal and is not computed from QtdBrindes, so both must
    /// be set together.
    /// </summary>
    public decimal QtdPontosTotal { get; set; }

    public DateTime DataSolicitacaoResgate { get; set; }

    public DateTime? DataFinalizacaoResgate { get; set; }

    public DateTime DataAlteracaoStatus { get; set; }

    public virtual CrmFidCliente IdClienteFidelidadeNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

    public virtual CrmFidPremioBrinde IdPremioBrindeNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();

    public virtual ICollection<CrmFidPedidoResgateBrindeStatusLog> CrmFidPedidoResgateBrindeStatusLogs { get; set; } = new List<CrmFidPedidoResgateBrindeStatusLog>();
}
