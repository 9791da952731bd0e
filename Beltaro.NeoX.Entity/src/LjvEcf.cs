/*
 * Represents one LjvEcf, owned by a TbcFilial and an LjvLoja. Its long IdEcf is the value that
 * child classes such as LjvEcfConfig and LjvIdPafEcfAutorizado store to refer back to it.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvEcf
{
    public int IdBeltaro { get; set; }

    public int IdFilialPfj { get; set; }

    public int IdLoja { get; set; }

    public string NumeroSerie { get; set; } = null!;

    public string MfAdicional { get; set; } = null!;

    public string Modelo { get; set; } = null!;

    public bool Inativo { get; set; }

    public byte LxStatusRegistro { get; set; }

    public short LxStatusIntegracaoFiscal { get; set; }

    public long IdEcf { get; set; }

    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;

    /// <summary>
    /// Each collection starts as an empty HashSet, so it is not null on a new instance. None of
    /// these classes overrides Equals, so adding the same object twice keeps one entry, while two
    /// separate objects with equal values both stay.
    /// </summary>
    public virtual ICollection<LjvEcfConfig> LjvEcfConfigs { get; set; } = new HashSet<LjvEcfConfig>();

    public virtual ICollection<LjvEcfOperacao> LjvEcfOperacaos { get; set; } = new HashSet<LjvEcfOperacao>();

    public virtual ICollection<LjvIdPafEcfAutorizado> LjvIdPafEcfAutorizados { get; set; } = new HashSet<LjvIdPafEcfAutorizado>();

    public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscals { get; set; } = new HashSet<LjvIntegracaoFiscal>();
}
