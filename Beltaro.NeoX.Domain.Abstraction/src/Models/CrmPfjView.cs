/*
 * Describes a CRM party in two layers. Flat single-value fields hold the main address, phone,
 * mobile and electronic address. Three lists hold detail rows for electronic addresses, addresses
 * and phones, and each row's IdCrmPfj points back here. The type fields here use LxEnum wrappers,
 * while the detail rows keep the same kinds of types as raw bytes. The constructor is empty, so
 * every wrapper, every list and LjvLoja start null.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class CrmPfjView
{
    public CrmPfjView() { }
    public long IdCrmPfj { get; set; }
    public int IdBeltaro { get; set; }
    public int IdCep { get; set; }
    public string CodigoPfj { get; set; }
    public string NomeCliente { get; set; }
    public string CnpjCpf { get; set; }
    public string RgIe { get; set; }
    public bool? Pfpj { get; set; }
    public string DescUf { get; set; }
    public string DescPais { get; set; }
    public string Cidade { get; set; }
    public string Logradouro { get; set; }
    public LxEnum<TipoLogradouro> LxTipoLogradouro { get; set; }
    public string Cep { get; set; }
    public string Bairro { get; set; }
    public string Complemento { get; set; }
    public string Numero { get; set; }
    public string CodMunicipioIbge { get; set; }
    public string EnderecoEletronico { get; set; }
    public LxEnum<TipoSexo> LxSexo { get; set; }
    public LxEnum<TipoTelefone> LxTipoTelefone { get; set; }
    public string Ddd { get; set; }
    public string Telefone { get; set; }
    public string DddCelular { get; set; }
    public string Celular { get; set; }
    public DateTime? DataNascimento { get; set; }
    public DateTime? DataCadastro { get; set; }
    public LxEnum<TipoEndereco> LxTipoEndereco { get; set; }
    public string CartaoFidelidade { get; set; }
    public bool? TipoBloqueio { get; set; }
    public string Vendedor { get; set; }
    public bool EnviadoSpc { get; set; }
    /// <summary>
    /// The only member with a default, so a fresh instance counts as inactive for CRM until set to
    /// false.
    /// </summary>
    public bool InativoParaCrm { get; set; } = true;
    public LxEnum<EstadoCivil> LxEstadoCivil { get; set; }
    public LjvLojaView LjvLoja { get; set; }
    public List<CrmPfjEndEletronicoView> CrmPfjEndEletronico { get; set; }
    public List<CrmPfjEnderecoView> CrmPfjEndereco { get; set; }
    public List<CrmPfjTelefoneView> CrmPfjTelefone { get; set; }
}
