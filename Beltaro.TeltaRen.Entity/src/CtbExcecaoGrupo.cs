/*
 * Names a group of CtbExcecaoImposto rows. IdExcecaoGrupo is the same int type as
 * CtbExcecaoImposto.IdExcecaoGrupo, and CtbExcecaoImpostos and CadastroCliFors hold the linked
 * rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbExcecaoGrupo
{
    public int IdExcecaoGrupo { get; set; }

    public string DescExcecaoGrupo { get; set; } = null!;

    public string ObsExcecaoGrupo { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public int LxStatusRegistro { get; set; }

    public virtual ICollection<CadastroCliFor> CadastroCliFors { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; }

    /// <summary>
    /// Both collections start empty rather than null.
    /// </summary>
    public CtbExcecaoGrupo()
    {
        CadastroCliFors = new HashSet<CadastroCliFor>();
        CtbExcecaoImpostos = new HashSet<CtbExcecaoImposto>();
    }
}
