namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Branch payload. It carries the registration and address data of the branch together with the
/// store created for it.
/// </summary>
public class AddFilialCommand
{
    //<summary>
    //Identificador do registro na NEO
    //</summary>
    public int IdBeltaro { get; set; }

    //<summary>
    //Identificador do registro na MELRAVIA
    //</summary>
    public int IdMelravia { get; set; }

    //<summary>
    //Código único da Filial
    //</summary>
    public string CodigoPfj { get; set; } = default!;

    //<summary>
    //Nome da Filial
    //</summary>
    public string RazaoSocialNomeCompleto { get; set; } = default!;

    //<summary>
    //Nome Fantasia da Filial
    //</summary>
    public string NomeFantasiaApelido { get; set; } = default!;

    //<summary>
    //CNPJ ou CPF da Filial
    //</summary>
    public string CnpjCpf { get; set; } = default!;

    //<summary>
    //Inscrição Estadual da Filial
    //</summary>
    public string? InscrEstadual { get; set; }

    //<summary>
    //Inscrição Municipal da Filial
    //</summary>
    public string? InscrMunicipal { get; set; }

    //<summary>
    //Inscrição Suframa da Filial
    //</summary>
    public string? InscricaoSuframa { get; set; }

    //<summary>
    //Indicador Fiscal da Filial
    //</summary>
    public short? IdIndicadorFiscalPfj { get; set; }

    //<summary>
    //Regime Tributário da Filial
    //</summary>
    public short? IdRegimeTributario { get; set; }

    //<summary>
    //Data de Cadastro da Filial
    //</summary>
    public DateTime DataCadastro { get; set; }

    //<summary>
    //Cliente Loja
    //</summary>
    public bool IndicaClienteLoja { get; set; }

    //<summary>
    //Indicador se Fornecedor
    //<summary>
    public bool IndicaFornecedor { get; set; }

    //<summary>
    //Indicador se Transportafora
    //<summary>
    public bool IndicaTransportadora { get; set; }

    //<summary>
    //Indicador se Filial
    //</summary>
    public bool IndicaFilial { get; set; }

    //<summary>
    //Logradouro da Filial
    //</summary>
    public string? Logradouro { get; set; }

    //<summary>
    //Número da Filial
    //</summary>
    public string? Numero { get; set; }

    //<summary>
    //Complemento da Filial
    //</summary>
    public string? Complemento { get; set; }

    //<summary>
    //Bairro da Filial
    //</summary>
    public string? Bairro { get; set; }

    //<summary>
    //Municipio da Filial
    //</summary>
    public string? Municipio { get; set; }

    //<summary>
    //Uf da Filial
    //</summary>
    public string? Uf { get; set; }

    //<summary>
    //Cep da Filial
    //</summary>
    public string? Cep { get; set; }

    //<summary>
    //País da Filial
    //</summary>
    public string? Pais { get; set; }

    //<summary>
    //Observações da Filial
    //</summary>
    public string? ObsEndereco { get; set; }
     
    //<summary>
    //DDI do Celular
    //</summary>
    public string? DdiCelular { get; set; }

    //<summary>
    //DDD do Celular
    //</summary>
    public string? DddCelular { get; set; }

    //<summary>
    //Número do Celular
    //</summary>
    public string? FoneCelular { get; set; }

    //<summary>
    //DDI do Telefone Fixo
    //</summary>
    public string? DdiFixo { get; set; }

    //<summary>
    //DDD do Telefone Fixo
    //</summary>
    public string? DddFixo { get; set; }

    //<summary>
    //Número do Telefone Fixo
    //</summary>
    public string? FoneFixo { get; set; }

    //<summary>
    //Número do Ramal
    //</summary>
    public string? Ramal { get; set; }

    // <summary>
    // Endereço de e-mail da filial
    // </summary>
    public string? Email { get; set; }

    //<summary>
    //Identificador do Melravia para distinguir se é filial
    //</summary>
    public int? IdMelraviaFiltro { get; set; }

    //<summary>
    //Pessoa Estrangeira?
    //</summary>
    public bool IndicaEstrangeiro { get; set; }

    //<summary>
    //Pessoa Jurídica(True) Pessoa Física(False)?
    //</summary>
    public bool IndicaPjPf { get; set; }

    //<summary>
    //Loja?
    //</summary>
    public bool IndicaLoja { get; set; }

    //<summary>
    //Inativo?
    //</summary>
    public bool Inativo { get; set; }

    //<summary>
    //Matriz?
    //</summary>
    public string? Matriz { get; set; }

    //<summary>
    //Matriz?
    //</summary>
    public bool IsMatriz { get; set; }

    public string? TipoFilial { get; set; }

    public string? TipoTributacao { get; set; }

    /// <summary>
    /// Store data for the branch. It stays null when the sender omits it.
    /// </summary>
    public AddLjvLoja AddLjvLojaCommand { get; set; } = default!;
}
