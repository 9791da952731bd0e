/*
 * Represents one fiscal integration item as a set of scalar columns and optional foreign keys.
 * Each foreign key is paired with a virtual navigation property, and a collection holds the log
 * rows that point back to it. The class does not decide which of the optional references are set,
 * so any combination can be stored.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvIntegracaoFiscal
{
    public int IdBeltaro { get; set; }

    public long IdIntegracaoFiscal { get; set; }

    public short LxStatusIntegracaoFiscal { get; set; }

    public DateTime DataSolicitacao { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, so a new instance holds null here until a
    /// caller assigns a value.
    /// </summary>
    public string Chave { get; set; } = null!;

    public DateTime? DataProcessamento { get; set; }

    public long? IdEcf { get; set; }

    public long? IdEcfReducao { get; set; }

    public long? IdAtendimento { get; set; }

    public int? IdSku { get; set; }

    public short? IdAdmCartao { get; set; }

    public long? IdAtendimentoPgto { get; set; }

    public long? IdAtendimentoDocFiscal { get; set; }

    public DateTime? DataUltimaIntegracao { get; set; }

    public string? MsgLog { get; set; }

    public virtual LjvAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual LjvAtendimentoDocFiscal? IdAtendimentoDocFiscalNavigation { get; set; }

    public virtual LjvAtendimento? IdAtendimentoNavigation { get; set; }

    public virtual LjvAtendimentoPgto? IdAtendimentoPgtoNavigation { get; set; }

    public virtual LjvEcf? IdEcfNavigation { get; set; }

    public virtual LjvEcfReducao? IdEcfReducaoNavigation { get; set; }

    public virtual PrdSkuProduto? IdSkuNavigation { get; set; }

    /// <summary>
    /// Inverse side of LjvLogIntegracaoFiscal.IdIntegracaoFiscal. It starts as an empty HashSet, so
    /// logs can be added without a null check.
    /// </summary>
    public virtual ICollection<LjvLogIntegracaoFiscal> LjvLogIntegracaoFiscals { get; set; } = new HashSet<LjvLogIntegracaoFiscal>();
}
