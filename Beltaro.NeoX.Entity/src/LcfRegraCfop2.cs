/*
 * Mirrors the LcfRegraCfop columns without navigation properties. It widens the short ids to int?
 * and makes IdOperacao and IdRegraCfop nullable.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_REGRA_CFOP_2. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class LcfRegraCfop2
{
    public DateTime? DataFinalVigencia { get; set; }

    public DateTime? DataInicioVigencia { get; set; }

    /// <summary>
    /// Copying into LcfRegraCfop needs a null check and a cast to short. For example, 40000 exceeds
    /// short's maximum of 32767: it throws in a checked cast and becomes -25536 in an unchecked
    /// one.
    /// </summary>
    public int? IdCfopUfExterior { get; set; }

    public int? IdCfopUfInterestadual { get; set; }

    public int? IdCfopUfInterno { get; set; }

    public int? IdFinalidade { get; set; }

    public int? IdFinalidadeItemFiscal { get; set; }

    public int? IdIndicadorFiscalFilial { get; set; }

    public int? IdIndicadorFiscalPfj { get; set; }

    /// <summary>
    /// Nullable here but a non-nullable short in LcfRegraCfop, so a null must be handled before
    /// copying.
    /// </summary>
    public int? IdOperacao { get; set; }

    public int? IdPais { get; set; }

    public int? IdRegimeTributarioFilial { get; set; }

    public int? IdRegimeTributarioPfj { get; set; }

    public int? IdRegraCfop { get; set; }

    public bool Inativo { get; set; }

    public int Pontuacao { get; set; }
}
