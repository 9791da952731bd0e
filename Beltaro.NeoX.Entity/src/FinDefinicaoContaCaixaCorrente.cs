/*
 * Maps a set of optional criteria, including IdFilialPfj, IdOperacao, IdOperacaoFinalidade, IdPfj,
 * IdAdmCartao and LxIdTipoPgto, to a required FinContum through IdContaCaixaCorrente, with an int
 * Pontuacao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_DEFINICAO_CONTA_CAIXA_CORRENTE.
/// </summary>
public partial class FinDefinicaoContaCaixaCorrente
{
    public int IdDefinicaoContaCaixaCorrente { get; set; }

    public int? IdAdmCartao { get; set; }

    public int IdContaCaixaCorrente { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdOperacao { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    public int? IdOperacaoFinalidadeMovimentacao { get; set; }

    public int? IdPfj { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    /// <summary>
    /// Non-nullable int stored with the row; this class does not derive it from which criteria are
    /// filled in.
    /// </summary>
    public int Pontuacao { get; set; }

    public virtual FinAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual FinContum IdContaCaixaCorrenteNavigation { get; set; } = null!;
}
