/*
 * Links one MvdDocumentoSequencial to an optional TbcFilial and an optional TbcGrupoEconomico, and
 * holds that link's own NumeroAtual counter and Inativo flag.
 */
namespace Beltaro.NeoX.Entity;

public class MvdDocumentoSequencialMelravia
{
    public int IdBeltaro { get; set; }

    public int IdDocumentoSequencialMelravia { get; set; }

    public int IdDocumentoSequencial { get; set; }

    public int? IdMelraviaSequencial { get; set; }

    public int? IdFilialPfj { get; set; }

    /// <summary>
    /// Nullable, so a link with no number yet is kept apart from one whose number is zero.
    /// </summary>
    public long? NumeroAtual { get; set; }

    public bool Inativo { get; set; }

    public virtual MvdDocumentoSequencial IdDocumentoSequencialNavigation { get; set; } = null!;

    public virtual TbcFilial? IdFilialPfjNavigation { get; set; }

    public virtual TbcGrupoEconomico? IdMelraviaSequencialNavigation { get; set; }
}
