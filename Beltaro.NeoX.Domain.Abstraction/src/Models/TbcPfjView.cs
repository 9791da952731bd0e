/*
 * Holds one person record of an invoice: tax ids, role flags, a flat main address and phone, the
 * municipality, a list of further addresses and an optional supplier record. The top-level address
 * fields and the entries of TbcPfjEnderecos are separate properties, and nothing in this class
 * keeps them in step.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Person record (issuer, recipient or carrier) of an invoice with its addresses.
/// </summary>
public class TbcPfjView
{
    public string? CodigoPfj { get; set; }
    public string? Uf { get; set; }
    public string? CnpjCpf { get; set; }
    /// <summary>
    /// The four Indica flags are independent booleans, so one record can be, for example, both
    /// supplier and carrier at the same time.
    /// </summary>
    public bool IndicaClienteLoja { get; set; }
    public bool IndicaFornecedor { get; set; }
    public bool IndicaTransportadora { get; set; }
    public bool IndicaFilial { get; set; }
    public string? RazaoSocialNomeCompleto { get; set; }
    public string? NomeFantasiaApelido { get; set; }
    public string? InscrEstadual { get; set; }
    public string? InscrMunicipal { get; set; }
    public string? InscricaoSuframa { get; set; }
    public short? IdIndicadorFiscalPfj { get; set; }
    public string? Cep { get; set; }
    public LxEnum<TipoLogradouro> LxTipoLogradouro { get; set; }
    public string? Logradouro { get; set; }
    public string? Numero { get; set; }
    public string? Complemento { get; set; }
    public string? Bairro { get; set; }
    public string? Municipio { get; set; }
    public string? Pais { get; set; }
    public string? DdiFixo { get; set; }
    public string? DddFixo { get; set; }
    public string? FoneFixo { get; set; }
    public string? Ramal { get; set; }
    public string? Email { get; set; }
    /// <summary>
    /// GeoMunicipio and TbcPfjEnderecos have no initializer, so they stay null until assigned
    /// despite their non-nullable types.
    /// </summary>
    public GeoMunicipioView GeoMunicipio { get; set; }
    public List<TbcPfjEnderecoView> TbcPfjEnderecos { get; set; }
    public TbcFornecedorView? TbcFornecedor { get; set; }
}
