/*
 * Describes one return reason by a short numeric id, a code, a description, the AprovacaoGerente
 * and Inativo flags and a nullable status. LojaVenda lists the sales that refer to the reason and
 * starts as an empty set.
 */
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaMotivoDevolucao
{
    /// <summary>
    /// PK
    /// </summary>
    public short IdMotivoDevolucao { get; set; }

    public string CodMotivoDevolucao { get; set; } = null!;

    public string DescMotivoDevolucao { get; set; } = null!;

    public bool AprovacaoGerente { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// 0 - Normal; 1 - Ajuste
    /// </summary>
    public int? LxStatusRegistro { get; set; }

    /// <summary>
    /// Join: Folha.Devolucao.NF.MotivoDevolucao
    /// </summary>
    public virtual ICollection<LojaVendum> LojaVenda { get; set; } = new HashSet<LojaVendum>();
}
