/*
 * Records one points movement reported from a partner entry. It holds the partner's transaction
 * string and optional text, a movement DateTime, an int point count, and an optional statement
 * date. Both IdClienteParceiro and IdClienteFidelidade are int?, with nullable navigations to
 * match, so a record can exist with neither client linked. Related CrmFidLancamento records hang
 * off it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidTransferenciaPontosDeParceiro
{
    public CrmFidTransferenciaPontosDeParceiro()
    {
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
    }

    public int IdBeltaro { get; set; }

    public int IdTransferenciaDeParceiro { get; set; }

    public int IdParceiroPrograma { get; set; }

    public int? IdClienteParceiro { get; set; }

    public int? IdClienteFidelidade { get; set; }

    public string NumeroTransacaoParceiro { get; set; } = null!;

    public DateTime DataMovimento { get; set; }

    public string? DescricaoTransacaoParceiro { get; set; }

    public int Pontos { get; set; }

    public DateTime? DataLancamentoExtrato { get; set; }

    public virtual CrmFidCliente? IdClienteFidelidadeNavigation { get; set; }

    public virtual CrmFidClienteParceiro? IdClienteParceiroNavigation { get; set; }

    public virtual CrmFidParceiroPrograma IdParceiroProgramaNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();
}
