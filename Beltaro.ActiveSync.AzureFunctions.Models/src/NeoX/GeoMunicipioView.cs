/*
 * Municipality row: an int id, a short state id, the name, an abbreviation and the IBGE code kept
 * as a string.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class GeoMunicipioView
    {
        public int IdMunicipio { get; set; }
        public short IdUf { get; set; }
        public string DescMunicipio { get; set; }
        public string SiglaMunicipio { get; set; }
        public string CodMunicipioIbge { get; set; }
    }
}
