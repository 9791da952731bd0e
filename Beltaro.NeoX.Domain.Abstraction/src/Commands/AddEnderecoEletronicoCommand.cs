/*
 * Holds one electronic address of a customer, with its type, as listed in the customer command's
 * CrmPfjEndEletronicos.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddEnderecoEletronicoCommand
{
    public TipoEndEletronico TipoEndEletronico { get; set; }

    public string EnderecoEletronico { get; set; } = default!;

    public bool? Inativo { get; set; }

    public int? IdBeltaro { get; set; }
}
