/*
 * Holds one e-mail of a contact, keyed by IdEmail, with a type code and a Principal flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// E-mail of a contact; IdEmail identifies it.
/// </summary>
public partial class ContatoEmail
{
    public int IdEmail { get; set; }

    public string CodigoContato { get; set; } = null!;

    public int TipoEmail { get; set; }

    public string? Email { get; set; }

    /// <summary>
    /// Nothing here stops several e-mails of one contact from being marked principal.
    /// </summary>
    public bool Principal { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual Contato CodigoContatoNavigation { get; set; } = null!;
}
