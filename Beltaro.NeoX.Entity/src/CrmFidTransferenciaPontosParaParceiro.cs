/*
 * Tracks one request from a client for a CrmFidPremioPonto offer. It holds a byte status, a
 * request DateTime, an optional completion DateTime, and the time of the last status change.
 * Status history is kept as CrmFidTransferenciaPontosParceiroStatusLog entries, and
 * CrmFidLancamento records tied to the request sit in the other collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidTransferenciaPontosParaParceiro
{
    public CrmFidTransferenciaPontosParaParceiro()
    {
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
        CrmFidTransferenciaPontosParceiroStatusLogs = new HashSet<CrmFidTransferenciaPontosParceiroStatusLog>();
    }

    public int IdBeltaro { get; set; }

    public int IdTransferenciaParaParceiro { get; set; }

    public int IdPremioPontos { get; set; }

    public int IdClienteFidelidade { get; set; }

    public byte LxStatusResgatePremio { get; set; }

    public DateTime DataSolicitacaoTransferencia { get; set; }

    public DateTime? DataFinalizacaoTransferencia { get; set; }

    /// <summary>
    /// RespostaParceiro and LogParceiro are nullable strings. A request with no partner answer yet
    /// holds null here, not empty text.
    /// </summary>
    public string? RespostaParceiro { get; set; }

    public string? LogParceiro { get; set; }

    public DateTime DataAlteracaoStatus { get; set; }

    public virtual CrmFidCliente IdClienteFidelidadeNavigation { get; set; } = null!;

    public virtual CrmFidPremioPonto IdPremioPontosNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();

    public virtual ICollection<CrmFidTransferenciaPontosParceiroStatusLog> CrmFidTransferenciaPontosParceiroStatusLogs { get; set; } = new List<CrmFidTransferenciaPontosParceiroStatusLog>();
}
