using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Customer payload. Non-nullable strings set to default! are null at runtime until the sender
/// fills them. The nullable annotation only silences compiler warnings.
/// </summary>
public class AddClienteCommand
{
    //<summary>Código Pfj do cliente que é utilizado no MELRAVIA</summary>
    public string CodigoPfj { get; set; } = default!;

    //<summary>Id SFA do cliente</summary>
    public long IdCrmPfj { get; set; }

    //<summary>Nome do cliente</summary>
    public string NomeCliente { get; set; } = default!;

    //<summary>Indicador fiscal</summary>
    public IndicadorFiscal IndicadorFiscal { get; set; }

    //<summary>Documento do cliente. Poderá ser CNPJ ou CPF</summary>
    public string CnpjCpf { get; set; } = default!;

    //<summary>Razão Social para PJ ou Nome Completo para PF</summary>
    public string RazaoSocialNomeCompleto { get; set; } = default!;

    //<summary>Número da Indentificação Estadual</summary>
    public string RgIe { get; set; } = default!;

    //<summary>Data de Nascimento do Cliente</summary>
    public DateTime? DataNascimento { get; set; }

    //<summary>Observações sobre o cliente</summary>
    public string Obs { get; set; } = default!;

    //<summary>Data de Cadastro do cliente</summary>
    public DateTime? DataCadastro { get; set; }

    //<summary>Data de Alteração do cliente</summary>
    public DateTime DataAlteracao { get; set; }

    //<summary>Indicador se o Cliente esta inativo ou não.</summary>
    public bool? Inativo { get; set; }

    //<summary>Indicador se o Cliente é cliente loja.</summary>
    public bool? IndicaClienteLoja { get; set; }

    //<summary>Endereço do cliente</summary>
    public string EnderecoEletronico { get; set; } = default!;

    //<summary>DDD do cliente</summary>
    public string? Ddd { get; set; }

    //<summary>DDI do cliente</summary>
    public string? Ddi { get; set; }

    //<summary>Telefone do cliente</summary>
    public string? Telefone { get; set; }

    //<summary>Ramal do cliente</summary>
    public string? Ramal { get; set; }

    //<summary>DDI do celular do cliente</summary>
    public string? DdiCelular { get; set; }

    //<summary>DDD do celular do cliente</summary>
    public string? DddCelular { get; set; }

    //<summary>Número do celular do cliente</summary>
    public string? Celular { get; set; }

    //<summary>Logradouro do cliente</summary>
    public string? Logradouro { get; set; }

    //<summary>Número do logradouro do cliente</summary>
    public string? Numero { get; set; }

    //<summary>Complemento do endereço do cliente</summary>
    public string? Complemento { get; set; }

    //<summary>Bairro do cliente</summary>
    public string? Bairro { get; set; }

    //<summary>Cidade do cliente</summary>
    public string? Cidade { get; set; }

    //<summary>Descrição da Unidade da Federação do cliente, como 'SP', 'MG', 'RJ', entre outros.</summary>
    public string? DescUf { get; set; }

    //<summary>Descrição do País do cliente</summary>
    public string? DescPais { get; set; }

    //<summary>CEP do cliente</summary>
    public string? Cep { get; set; }

    //<summary>Observação sobre o endereço do cliente</summary>
    public string? ObsEndereco { get; set; }
    
    //<summary>Tipo do Logradouro. Pode ser, Rua, Avenida, Largo, Travessa, entre outros.</summary>
    public TipoLogradouro TipoLogradouro { get; set; }

    //<summary>Tipo do Sexo do Cliente</summary>
    public TipoSexo TipoSexo { get; set; }

    //<summary>Tipo de telefone do cliente</summary>
    public TipoTelefone TipoTelefone { get; set; }

    //<summary>Tipo do endereço eletrônico do cliente.</summary>
    public TipoEndereco TipoEndereco { get; set; }

    //<summary>Indicador do Estado civil do cliente</summary>
    public EstadoCivil EstadoCivil { get; set; }

    //<summary>Indicador da Regime tributário do cliente.</summary>
    public RegimeTributario RegimeTributario { get; set; }

    //<summary>Indicador se o cliente é prospect ou cliente de fato</summary>
    public bool IndicaProspect { get; set; }

    // Pessoa Física ?
    public bool PfPj { get; set; }

    /// <summary>
    /// Optional municipal registration, kept separate from RgIe.
    /// </summary>
    public string? ClienteInscMunicipal { get; set; }

    /// <summary>
    /// Nullable, so the customer can be sent before it has a Beltaro identifier.
    /// </summary>
    public int? IdBeltaro { get; set; }

    /// <summary>
    /// Optional list of extra addresses. Null and empty both mean no addresses were sent.
    /// </summary>
    public IEnumerable<AddEnderecoCommand>? CrmPfjEnderecos { get; set;}

    /// <summary>
    /// Optional list of electronic addresses. Each item carries its own type and inactive flag.
    /// </summary>
    public IEnumerable<AddEnderecoEletronicoCommand>? CrmPfjEndEletronicos { get; set;}

    /// <summary>
    /// Optional list of phones. Null and empty both mean no phones were sent.
    /// </summary>
    public IEnumerable<AddTelefoneCommand>? CrmPfjTelefones { get; set;}

    /// <summary>
    /// Store codes linked to the customer. This is a List rather than an IEnumerable, so it can be
    /// added to after binding.
    /// </summary>
    public List<AddCodLojaCommand>? CodLoja { get; set; }
}
