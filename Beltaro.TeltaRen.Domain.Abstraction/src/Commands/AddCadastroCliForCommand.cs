/*
 * Holds the input for creating one CadastroCliFor record. The data is a flat set of settable
 * properties: identification, a main address, a billing group prefixed Cobranca and a delivery
 * group prefixed Entrega. It also carries flags, billing settings, integration fields, and
 * navigation properties that point at entity types. The class has no behaviour, constructor or
 * validation, so whoever builds it decides which fields are filled. Every unset reference-type
 * property stays null, except NomeClifor. Value-type properties fall back to their defaults: false
 * for bool, 0 for numbers, and DateTime.MinValue for Cadastramento.
 */
using System;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class AddCadastroCliForCommand
{
    public string Carteira { get; set; }
    public string Banco { get; set; }
    public string ContaContabil { get; set; }
    public string Clifor { get; set; }
    public string CgcCpf { get; set; }
    /// <summary>
    /// NomeClifor is the only property with an initializer, so it starts as an empty string rather
    /// than null. Code reading it never has to handle null unless a caller assigns null explicitly.
    /// </summary>
    public string NomeClifor { get; set; } = string.Empty;
    public string RazaoSocial { get; set; }
    /// <summary>
    /// PjPf is a plain bool, so an omitted value reads as false and can't be told apart from an
    /// explicit false.
    /// </summary>
    public bool PjPf { get; set; }
    public string RgIe { get; set; }
    public string Cep { get; set; }
    public string Endereco { get; set; }
    public string Bairro { get; set; }
    public string Cidade { get; set; }
    public string Uf { get; set; }
    public string Telefone1 { get; set; }
    public string Pais { get; set; }
    public string Ddi { get; set; }
    public string Telefone2 { get; set; }
    public string Fax { get; set; }
    public string Ddd1 { get; set; }
    public string Ramal1 { get; set; }
    public string Ramal2 { get; set; }
    public string Ddd2 { get; set; }
    /// <summary>
    /// The Cobranca fields repeat the main address shape (address, city, district, state, postal
    /// code, phone, country, DDI). They are independent of both the main address and the Entrega
    /// group that starts below, and nothing copies values between the groups.
    /// </summary>
    public string CobrancaEndereco { get; set; }
    public string CobrancaCidade { get; set; }
    public string CobrancaBairro { get; set; }
    public string Dddfax { get; set; }
    public string CobrancaUf { get; set; }
    public string CobrancaCep { get; set; }
    public string CobrancaTelefone { get; set; }
    public string EntregaEndereco { get; set; }
    public string EntregaCidade { get; set; }
    public string EntregaUf { get; set; }
    public string EntregaBairro { get; set; }
    public string EntregaCep { get; set; }
    public string EntregaTelefone { get; set; }
    public string CobrancaDdd { get; set; }
    public string Contato { get; set; }
    public string CobrancaCgc { get; set; }
    /// <summary>
    /// Cadastramento is a non-nullable DateTime, so a caller that forgets it sends
    /// DateTime.MinValue. Aniversario, by contrast, stays null when omitted.
    /// </summary>
    public DateTime Cadastramento { get; set; }
    public string CobrancaIe { get; set; }
    public DateTime? Aniversario { get; set; }
    public bool IndicaFornecedor { get; set; }
    public bool IndicaCliente { get; set; }
    public bool IndRepresentante { get; set; }
    public bool IndicaFilial { get; set; }
    public string EntregaDdd { get; set; }
    public string EntregaCgc { get; set; }
    public string EntregaIe { get; set; }
    public string CcAgencia { get; set; }
    public string CcConta { get; set; }
    public string CcNomeAgencia { get; set; }
    public string RefAnterior { get; set; }
    public DateTime? AtualizacaoExportar { get; set; }
    public DateTime? DataExportacao { get; set; }
    public string Email { get; set; }
    public string StatusEnvio { get; set; }
    public bool Inativo { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string EntregaPais { get; set; }
    public string CobrancaPais { get; set; }
    public string EntregaDdi { get; set; }
    public string CobrancaDdi { get; set; }
    public string ObsDeFaturamento { get; set; }
    public bool IsentoIpi { get; set; }
    public bool IsentoIcms { get; set; }
    /// <summary>
    /// Irrf is nullable, so null (not informed) differs from 0. The same holds for the other
    /// short?, int? and byte? settings below.
    /// </summary>
    public decimal? Irrf { get; set; }
    public string MesesSemVencimento { get; set; }
    public string DataFixaPgto { get; set; }
    public short? AceitaAgruparFatura { get; set; }
    public string Passweb { get; set; }
    public DateTime? VencimentoPassweb { get; set; }
    public short? NumeroViasFatura { get; set; }
    public string ReportFatura { get; set; }
    public short? DiasAntecipacaoPgto { get; set; }
    public byte? PossuiRecargo { get; set; }
    public string CodigoChave { get; set; }
    public short? TipoRelacaoComercial { get; set; }
    public int? IdClasifClifor { get; set; }
    public string EntregaRazaoSocial { get; set; }
    public string CobrancaRazaoSocial { get; set; }
    public bool AceitaDiasFixo { get; set; }
    public string CodClifor { get; set; }
    public string CtbContaContabil { get; set; }
    public byte? IndicadorFiscalTerceiro { get; set; }
    public int? IdExcecaoGrupo { get; set; }
    public short? AgrupamentoItens { get; set; }
    public string CodigoContato { get; set; }
    public string Im { get; set; }
    public string ImEntrega { get; set; }
    public string ImCobranca { get; set; }
    public string CadastroCliFor1 { get; set; }
    public string InscricaoSuframa { get; set; }
    public string Numero { get; set; }
    public string Complemento { get; set; }
    public string CobrancaNumero { get; set; }
    public string CobrancaComplemento { get; set; }
    public string EntregaNumero { get; set; }
    public string EntregaComplemento { get; set; }
    public string Cnae { get; set; }
    public bool InclAutoGrpEcon { get; set; }
    public string EmailNfe { get; set; }
    public string CodMunicipioIbge { get; set; }
    public string CodMunicipioIbgeEntrega { get; set; }
    public string CodMunicipioIbgeCobranca { get; set; }
    public string CodigoSpc { get; set; }
    public bool EnviadoSpc { get; set; }
    public string Iest { get; set; }
    /// <summary>
    /// LxStatusRegistro is a plain int that defaults to 0. LxHash is a byte array that stays null
    /// unless assigned.
    /// </summary>
    public int LxStatusRegistro { get; set; }
    public byte[] LxHash { get; set; }
    public string TipoTributacao { get; set; }
    public bool IndicaCprb { get; set; }
    public short AtividadeSimplesNacional { get; set; }

    /// <summary>
    /// The navigation properties are virtual and typed by entities from Beltaro.TeltaRen.Entity.
    /// They are separate auto-properties, so setting a scalar such as Banco or Uf does not fill
    /// BancoNavigation or UfNavigation, and the reverse doesn't happen either.
    /// </summary>
    public virtual Banco BancoNavigation { get; set; }
    public virtual Pais CobrancaPaisNavigation { get; set; }
    public virtual UnidadesFederacao CobrancaUfNavigation { get; set; }
    public virtual Contato CodigoContatoNavigation { get; set; }
    public virtual CtbContaPlano CtbContaContabilNavigation { get; set; }
    public virtual Pais EntregaPaisNavigation { get; set; }
    public virtual UnidadesFederacao EntregaUfNavigation { get; set; }
    public virtual CtbExcecaoGrupo IdExcecaoGrupoNavigation { get; set; }
    public virtual CtbLxIndicadorFiscalTerceiro IndicadorFiscalTerceiroNavigation { get; set; }
    public virtual Pais PaisNavigation { get; set; }
    public virtual UnidadesFederacao UfNavigation { get; set; }
    /// <summary>
    /// ClientesAtacado is the type of two distinct properties here, and Representante is the type
    /// of two more below. Each of the four is set on its own.
    /// </summary>
    public virtual ClientesAtacado ClientesAtacadoClienteAtacadoNavigation { get; set; }
    public virtual ClientesAtacado ClientesAtacadoCliforNavigation { get; set; }
    public virtual Representante RepresentanteCliforNavigation { get; set; }
    public virtual Representante RepresentanteRepresentante1Navigation { get; set; }
}
