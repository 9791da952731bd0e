/*
 * Names a group of modules and lists its TcsModuloDoGrupo links.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsModuloGrupo
{
    public long IdGrupoModulo { get; set; }

    public string DescGrupoModulo { get; set; }

    public int IdTcsAplicativo { get; set; }

    public int IdBeltaro { get; set; }

    public virtual ICollection<TcsModuloDoGrupo> TcsModuloDoGrupos { get; set; } = new HashSet<TcsModuloDoGrupo>();
}
