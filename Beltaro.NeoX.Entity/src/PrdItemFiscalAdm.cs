/*
 * Attaches up to four optional account ids to one fiscal item, which is reached through
 * ExIdItemFiscalNavigation; the account ids have no reference objects here.
 */
namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalAdm
{
    public int IdBeltaro { get; set; }

    public int IdPrdItemFiscalAdm { get; set; }

    public int ExIdItemFiscal { get; set; }

    public int? ExIdContaReceita { get; set; }

    public int? ExIdContaDespesa { get; set; }

    public int? ExIdContaReceitaDev { get; set; }

    public int? ExIdContaDespesaDev { get; set; }

    public virtual PrdItemFiscal ExIdItemFiscalNavigation { get; set; } = null!;
}
