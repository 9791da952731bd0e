/*
 * Holds one phone of a contact, keyed by IdTelefone, with country and area codes, number,
 * extension, description, e-mail and a Principal flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Phone of a contact; IdTelefone identifies it.
/// </summary>
public partial class ContatoTelefone
{
    public int IdTelefone { get; set; }

    public string CodigoContato { get; set; } = null!;

    /// <summary>
    /// An optional address id with no navigation declared in this class, so the address must be
    /// looked up separately.
    /// </summary>
    public int? IdEndereco { get; set; }

    public short TipoTelefone { get; set; }

    public string? Ddi { get; set; }

    public string? Ddd { get; set; }

    public string? Telefone { get; set; }

    public string? Ramal { get; set; }

    public string? DescTelefone { get; set; }

    public string? Email { get; set; }

    public bool Principal { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual Contato CodigoContatoNavigation { get; set; } = null!;
}
