/*
 * Carries one address, used in a customer's address list and as an order delivery's delivery and
 * billing addresses. The string members start null despite their non-nullable type, because
 * default! only silences the compiler warning.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddEnderecoCommand
{
    public string IdentificacaoUsuario { get; set; } = default!;
 
    public TipoEndereco TipoEndereco { get; set; } = default!;

    public TipoLogradouro TipoLogradouro { get; set; }

    public string Logradouro { get; set; } = default!;

    public string Numero { get; set; } = default!;

    public string Complemento { get; set; } = default!;

    public string Bairro { get; set; } = default!;

    public string Cidade { get; set; } = default!;

    public string DescUf { get; set; } = default!;

    public string DescPais { get; set; } = default!;

    public string Cep { get; set; } = default!;

    public string ObsEndereco { get; set; } = default!;

    public bool? Inativo { get; set; }

    /// <summary>
    /// Nullable, so an address can be sent before it has a Beltaro identifier.
    /// </summary>
    public int? IdBeltaro { get; set; }
}
