/*
 * Holds one postal address row of a CRM party, linked back by IdCrmPfj; unlike CrmPfjView, it
 * keeps its address and street types as raw bytes rather than enum wrappers.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class CrmPfjEnderecoView
{
    public CrmPfjEnderecoView()
    {
    }

    public int IdBeltaro { get; set; }
    /// <summary>
    /// The address and postal-code ids are nullable here, while IdCrmPfj is not, so the parent link
    /// is the one key always carried as a value.
    /// </summary>
    public int? IdEndereco { get; set; }
    public long IdCrmPfj { get; set; }
    public int? IdCep { get; set; }
    public string? IdentificacaoUsuario { get; set; }
    public byte LxTipoEndereco { get; set; }
    public byte LxTipoLogradouro { get; set; }
    public string? Endereco { get; set; }
    public string? DescEndereco { get; set; }
    public string? Numero { get; set; }
    public string? Complemento { get; set; }
    public string? Bairro { get; set; }
    public string? Cidade { get; set; }
    public string? Uf { get; set; }
    public string? Pais { get; set; }
    public string? Cep { get; set; }
    /// <summary>
    /// Coordinates are nullable decimals, so null means none was stored, not zero.
    /// </summary>
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
    public string? ObsEndereco { get; set; }
    public bool? Inativo { get; set; }
}
