/*
 * Describes one lancamento type using flags and text fields. It links optionally to an
 * LcfOperacaoFinalidade and is referenced by many LjvCaixaLancamento rows through its collection.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvLancamentoTipo
{
    public int IdBeltaro { get; set; }

    public short IdLancamentoTipo { get; set; }

    public string DescLancamento { get; set; } = null!;

    public bool IndicaSaida { get; set; }

    public string? DescNaoFiscal { get; set; }

    /// <summary>
    /// Nullable, so IdOperacaoFinalidadeNavigation is optional and stays null when no finalidade is
    /// linked.
    /// </summary>
    public int? IdOperacaoFinalidade { get; set; }

    public bool Inativo { get; set; }

    public bool ExibeConferenciaCaixa { get; set; }

    public string? IdIntegracaoExterno { get; set; }

    public virtual LcfOperacaoFinalidade? IdOperacaoFinalidadeNavigation { get; set; }

    public virtual ICollection<LjvCaixaLancamento> LjvCaixaLancamentos { get; set; } = new HashSet<LjvCaixaLancamento>();
}
