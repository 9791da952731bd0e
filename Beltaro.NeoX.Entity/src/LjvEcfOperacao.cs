/*
 * Records one document issued on an LjvEcf at DataHoraEmissao, with a Cancelado flag. Its counters
 * Coo, Ccf, Gnf, Cdc, Grg and Crz are each nullable, so a document may carry only some of them.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvEcfOperacao
{
    public int IdBeltaro { get; set; }

    public short Ecf { get; set; }

    public string DenominacaoDocumento { get; set; } = null!;

    public int? Coo { get; set; }

    public int? Ccf { get; set; }

    public int? Gnf { get; set; }

    public int? Cdc { get; set; }

    public int? Grg { get; set; }

    public int? Crz { get; set; }

    public DateTime DataHoraEmissao { get; set; }

    public bool Cancelado { get; set; }

    public byte LxStatusRegistro { get; set; }

    /// <summary>
    /// IdCaixaCtrl is nullable to match IdCaixaCtrlNavigation, while IdEcf backs the required
    /// LjvEcf navigation.
    /// </summary>
    public long? IdCaixaCtrl { get; set; }

    public long IdEcf { get; set; }

    public long IdEcfOperacao { get; set; }

    public virtual LjvCaixaCtrl? IdCaixaCtrlNavigation { get; set; }

    public virtual LjvEcf LjvEcf { get; set; } = null!;

    /// <summary>
    /// This is a single optional reference. LjvEcfReducao points back through its
    /// IdEcfReducaoNavigation of this type, so one operation has at most one LjvEcfReducao.
    /// </summary>
    public virtual LjvEcfReducao? LjvEcfReducao { get; set; }

    /// <summary>
    /// The four collections start empty and hold the LjvAtendimentoPgto, LjvAtendimento,
    /// LjvCaixaLancamento and LjvCaixaRecebimentoPgto rows linked to this operation.
    /// </summary>
    public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; } = new HashSet<LjvAtendimentoPgto>();

    public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; } = new HashSet<LjvAtendimento>();

    public virtual ICollection<LjvCaixaLancamento> LjvCaixaLancamentos { get; set; } = new HashSet<LjvCaixaLancamento>();

    public virtual ICollection<LjvCaixaRecebimentoPgto> LjvCaixaRecebimentoPgtos { get; set; } = new HashSet<LjvCaixaRecebimentoPgto>();
}
