using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Address of a person record; the Lx codes are wrapped as typed enumerations.
/// </summary>
public class TbcPfjEnderecoView
{
    public LxEnum<TipoEndereco> LxTipoEndereco { get; set; }
    public string? NomeEndereco { get; set; }
    public LxEnum<TipoLogradouro> LxTipoLogradouro { get; set; }
    public string? Logradouro { get; set; }
    public string? Numero { get; set; }
    public string? Complemento { get; set; }
    public string? Bairro { get; set; }
    public string? Municipio { get; set; }
    public string? Uf { get; set; }
    public string? Cep { get; set; }
    public short? IdPais { get; set; }
    public string? Pais { get; set; }
}
