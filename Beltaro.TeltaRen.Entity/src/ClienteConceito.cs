/*
 * A minimal data record keyed by the string Conceito. It has a nullable weight field and a
 * collection of ClientesAtacado objects that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class ClienteConceito
{
    public string Conceito { get; set; } = null!;

    public int? PesoDoConceito { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
}
