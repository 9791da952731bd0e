/*
 * Holds a flat mapping of an optional branch, IdOperacaoFinalidade and LxIdTipoPgto. Every field
 * except the key is nullable, and there are no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_TIPO_PGTO_OPERACAO_FINALIDADE.
/// </summary>
public partial class FinTipoPgtoOperacaoFinalidade
{
    public int IdTipoPgtoOperacaoFinalidade { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    public byte? LxIdTipoPgto { get; set; }
}
