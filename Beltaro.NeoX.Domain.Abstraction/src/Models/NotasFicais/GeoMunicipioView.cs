namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// One municipality row with its UF id, name, abbreviation, and IBGE code kept as a string.
/// </summary>
public class GeoMunicipioView
{
    public int IdMunicipio { get; set; }

    public short IdUf { get; set; }

    public string DescMunicipio { get; set; }

    public string SiglaMunicipio { get; set; }

    public string CodMunicipioIbge { get; set; }
}
