namespace Beltaro.NeoX.Domain.Abstraction.Enums;

/// <summary>
/// Ownership of the goods on a packing list, derived from the invoice status. No source gives the
/// numbers; SEM (no ownership, cancelled invoices) is 0 and the others follow.
/// </summary>
public enum NotaLxTipoPropriedadeRomaneioEnum
{
    SEM = 0,
    ACOMPANHA = 1,
    COMERCIALIZADO = 2,
    IMPORTACAO = 3
}
