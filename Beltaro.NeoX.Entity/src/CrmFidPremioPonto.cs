/*
 * Describes one points offer under a partner entry: a decimal QtdPontos, a visibility window of
 * two DateTimes, an Ativo flag and an update time. It belongs to a CrmFidParceiroPrograma through
 * IdParceiroPrograma. It collects the CrmFidTransferenciaPontosParaParceiro records that reference
 * it through IdPremioPontos.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidPremioPonto
{
    public CrmFidPremioPonto()
    {
        CrmFidTransferenciaPontosParaParceiros = new HashSet<CrmFidTransferenciaPontosParaParceiro>();
    }

    public int IdBeltaro { get; set; }

    public int IdPremioPontos { get; set; }

    public int IdParceiroPrograma { get; set; }

    public decimal QtdPontos { get; set; }

    public DateTime DataInicioVisibilidade { get; set; }

    public DateTime DataFimVisibilidade { get; set; }

    public bool Ativo { get; set; }

    public DateTime DataAtualizacao { get; set; }

    public virtual CrmFidParceiroPrograma IdParceiroProgramaNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidTransferenciaPontosParaParceiro> CrmFidTransferenciaPontosParaParceiros { get; set; } = new List<CrmFidTransferenciaPontosParaParceiro>();
}
