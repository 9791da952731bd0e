namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que identifica quais Tags uma transação pertence.
/// </summary>
public partial class TcsTransacaoTag
{
    /// <summary>
    /// Identificador da transação de tag que será associada à uma tag.
    /// </summary>
    public int IdTcsTransacaoTag { get; set; }

    /// <summary>
    /// One row per transaction and tag, so a transaction belongs to several tags through several
    /// rows.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// Free-text tag; matching depends on exact text, because it is not a foreign key.
    /// </summary>
    public string Tag { get; set; } = null!;

    /// <summary>
    /// Controle de sincronismo com RM.
    /// </summary>
    public int IdBeltaro { get; set; }
}
