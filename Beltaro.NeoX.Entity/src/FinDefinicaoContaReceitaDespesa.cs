/*
 * Maps optional criteria, including IdDocumentoClasse, IdCcTipoAjuste, IdAdmCartao, IdOperacao,
 * IdFilialPfj, IdPfj and two type bytes, to a required FinContum through IdContaReceitaDespesa,
 * with an int Pontuacao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_DEFINICAO_CONTA_RECEITA_DESPESA.
/// </summary>
public partial class FinDefinicaoContaReceitaDespesa
{
    public int IdDefinicaoContaReceitaDespesa { get; set; }

    /// <summary>
    /// ExIdLancamentoTipo and ExIdBeltaro are plain nullable ints with no navigation.
    /// </summary>
    public int? ExIdLancamentoTipo { get; set; }

    public int? ExIdBeltaro { get; set; }

    public int? IdAdmCartao { get; set; }

    public int? IdCcTipoAjuste { get; set; }

    public int IdContaReceitaDespesa { get; set; }

    public int? IdDocumentoClasse { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdOperacao { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    public int? IdPfj { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    public byte? LxTipoReceitaDespesa { get; set; }

    public int Pontuacao { get; set; }

    /// <summary>
    /// Both optional navigations match nullable keys, so either may be null while the account
    /// reference is required.
    /// </summary>
    public virtual FinAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual FinCcTipoAjuste? IdCcTipoAjusteNavigation { get; set; }

    public virtual FinContum IdContaReceitaDespesaNavigation { get; set; } = null!;
}
