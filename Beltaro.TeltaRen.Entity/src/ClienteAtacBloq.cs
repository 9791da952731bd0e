/*
 * A small mutable data record keyed by the string TipoBloqueio. It has two bools and a collection
 * of ClientesAtacado objects that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class ClienteAtacBloq
{
    public string TipoBloqueio { get; set; } = null!;

    public bool BloqueiaCredito { get; set; }

    public bool ExclusivoBeltaro { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Adding to this set does not set TipoBloqueio on the added objects.
    /// </summary>
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
}
