/*
 * Records one status byte and its DateTime for a request, pointing back to
 * CrmFidTransferenciaPontosParaParceiro through IdTransferenciaParaParceiro.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class CrmFidTransferenciaPontosParceiroStatusLog
{
    public int IdBeltaro { get; set; }

    public int IdTransferenciaParaParceiro { get; set; }

    public byte LxStatusResgatePremio { get; set; }

    public DateTime DataAlteracaoStatus { get; set; }

    public virtual CrmFidTransferenciaPontosParaParceiro IdTransferenciaParaParceiroNavigation { get; set; } = null!;
}
