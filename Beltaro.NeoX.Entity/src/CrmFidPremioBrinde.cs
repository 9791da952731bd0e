/*
 * Describes one item offered under a program. It holds a description, an int stock, a per-client
 * maximum, an int points cost, a visibility window of two DateTimes, an Ativo flag and a
 * last-update time. It links to its CrmFidPrograma and gathers the CrmFidPedidoResgateBrinde
 * records made for it. The class only stores these numbers and enforces no limit itself.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidPremioBrinde
{
    public CrmFidPremioBrinde()
    {
        CrmFidPedidoResgateBrindes = new HashSet<CrmFidPedidoResgateBrinde>();
    }

    public int IdBeltaro { get; set; }

    public int IdPremioBrinde { get; set; }

    public int IdFidPrograma { get; set; }

    public string DescBrinde { get; set; } = null!;

    public int EstoqueBrindes { get; set; }

    public int QtdMaximaResgatePorCliente { get; set; }

    public int PontosParaResgate { get; set; }

    public DateTime DataInicioVisibilidade { get; set; }

    public DateTime DataFimVisibilidade { get; set; }

    public bool Ativo { get; set; }

    public DateTime DataAtualizacao { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidPedidoResgateBrinde> CrmFidPedidoResgateBrindes { get; set; } = new List<CrmFidPedidoResgateBrinde>();
}
