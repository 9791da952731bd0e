/*
 * Records one log entry with an occurrence code, timestamp and text. Only the IdMelravia group is
 * required, so an entry can exist with no filial or store link.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class LjvLgpdLog
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public int? IdBandeiraRede { get; set; }

    public long IdLgpdLog { get; set; }

    public int CodOcorrencia { get; set; }

    public DateTime DataHora { get; set; }

    public string Descricao { get; set; } = null!;

    public string? Complemento { get; set; }

    public string? CodigoFilial { get; set; }

    /// <summary>
    /// IdFilialPfj and IdLoja are independent and nullable, and the type does not make them agree
    /// with the text in CodigoFilial.
    /// </summary>
    public int? IdFilialPfj { get; set; }

    public int? IdLoja { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual TbcFilial? IdFilialPfjNavigation { get; set; }

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual LjvLoja? IdLojaNavigation { get; set; }
}
