/*
 * A small data record keyed by the string Pontualidade. It has three nullable int fields and an
 * empty-at-start collection of ClientesAtacado objects.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class ClienteAtacPont
{
    public string Pontualidade { get; set; } = null!;

    public int? PesoPontualidade { get; set; }

    public int? MaiorAtraso { get; set; }

    public int? Frequencia { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Adding an element here does not change that element's Pontualidade string.
    /// </summary>
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
}
