/*
 * Names a type for attribute definitions and lists the TcsAtributoDefinicao rows that use it
 * through a short key.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsAtributoTipo
{
    public int IdBeltaro { get; set; }

    public short IdAtributoTipo { get; set; }

    public string DescAtributoTipo { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<TcsAtributoDefinicao> TcsAtributoDefinicaos { get; set; } = new HashSet<TcsAtributoDefinicao>();
}
