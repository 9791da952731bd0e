/*
 * A standalone row with no navigation properties. It holds nullable codes and descriptions,
 * independent boolean flags, two nullable reduction percentages and a nullable validity window.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_RT_CLASSIFICACAO_TRIBUTARIA.
/// </summary>
public partial class LcfRtClassificacaoTributaria
{
    public int IdClassTrib { get; set; }

    public string? CodClassTrib { get; set; }

    public string? CstIbsCbs { get; set; }

    public DateTime? DataAtualizacao { get; set; }

    public string? DescClassTrib { get; set; }

    public string? DescCstIbsCbs { get; set; }

    /// <summary>
    /// Every bool is false on a new instance, and nothing here ties one flag to another.
    /// </summary>
    public bool Inativo { get; set; }

    public bool IndicaCreditoPresumido { get; set; }

    public bool IndicaGrupoTribRegular { get; set; }

    public bool IndicaMono { get; set; }

    public bool IndicaMonoDif { get; set; }

    public bool IndicaMonoRet { get; set; }

    public bool IndicaMonoReten { get; set; }

    public bool IndicaReducaoBc { get; set; }

    public string? NomeClassTrib { get; set; }

    /// <summary>
    /// Nullable, so an unset reduction (null) stays distinct from a reduction of 0.
    /// </summary>
    public decimal? PorcReducaoCbs { get; set; }

    public decimal? PorcReducaoIbs { get; set; }

    public string? TipoAliquota { get; set; }

    public DateTime? VigenciaAte { get; set; }

    public DateTime? VigenciaDe { get; set; }
}
