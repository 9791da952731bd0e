/*
 * A small mutable data record keyed by the string Tipo. It has nullable numeric and string fields
 * and an empty-at-start collection of ClientesAtacado objects.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class ClienteAtacTipo
{
    public string Tipo { get; set; } = null!;

    public int? PesoDoTipo { get; set; }

    public decimal? DescontoMargemContribuicao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? Natureza { get; set; }

    public string? NaturezaSaida { get; set; }

    /// <summary>
    /// Nothing in the class keeps this set consistent with each element's Tipo field.
    /// </summary>
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
}
