/*
 * A large mutable data record with three kinds of members. It has scalar fields, many string keys
 * that point at other records, and object-valued properties for those records, plus one nullable
 * collection of Entradas. The string keys and the object properties are independent members.
 * Nothing in the class copies a key from its object or the other way round, so a caller that
 * changes one has to update the other itself. No method enforces the non-nullable declarations:
 * several of those strings and objects start as null through the null! initialiser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Beltaro.TeltaRen.Entity;

public class CadastroCliFor
{
    /// <summary>
    /// Like Clifor, CgcCpf, RazaoSocial, RgIe and the address strings below, this is declared
    /// non-nullable but starts as null until assigned.
    /// </summary>
    public string NomeClifor { get; set; } = null!;

    public string? Carteira { get; set; }

    /// <summary>
    /// A plain string held beside BancoNavigation. The class does not keep the two in step.
    /// </summary>
    public string? Banco { get; set; }

    public string? ContaContabil { get; set; }

    public string Clifor { get; set; } = null!;

    public string CgcCpf { get; set; } = null!;

    public string RazaoSocial { get; set; } = null!;

    /// <summary>
    /// A non-nullable bool that reads false on a new instance. It cannot express an unknown value.
    /// </summary>
    public bool PjPf { get; set; }

    public string RgIe { get; set; } = null!;

    public string Cep { get; set; } = null!;

    public string Endereco { get; set; } = null!;

    public string Bairro { get; set; } = null!;

    public string Cidade { get; set; } = null!;

    public string Uf { get; set; } = null!;

    public string? Telefone1 { get; set; }

    public string? Pais { get; set; }

    public string? Ddi { get; set; }

    public string? Telefone2 { get; set; }

    public string? Fax { get; set; }

    public string? Ddd1 { get; set; }

    public string? Ramal1 { get; set; }

    public string? Ramal2 { get; set; }

    public string? Ddd2 { get; set; }

    public string? CobrancaEndereco { get; set; }

    public string? CobrancaCidade { get; set; }

    public string? CobrancaBairro { get; set; }

    public string? Dddfax { get; set; }

    public string? CobrancaUf { get; set; }

    public string? CobrancaCep { get; set; }

    public string? CobrancaTelefone { get; set; }

    public string? EntregaEndereco { get; set; }

    public string? EntregaCidade { get; set; }

    public string? EntregaUf { get; set; }

    public string? EntregaBairro { get; set; }

    public string? EntregaCep { get; set; }

    public string? EntregaTelefone { get; set; }

    public string? CobrancaDdd { get; set; }

    public string? Contato { get; set; }

    public string? CobrancaCgc { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so an unassigned record reads default(DateTime), not null.
    /// </summary>
    public DateTime Cadastramento { get; set; }

    public string? CobrancaIe { get; set; }

    public DateTime? Aniversario { get; set; }

    public bool IndicaFornecedor { get; set; }

    public bool IndicaCliente { get; set; }

    public bool IndRepresentante { get; set; }

    public bool IndicaFilial { get; set; }

    public string? EntregaDdd { get; set; }

    public string? EntregaCgc { get; set; }

    public string? EntregaIe { get; set; }

    public string? CcAgencia { get; set; }

    public string? CcConta { get; set; }

    public string? CcNomeAgencia { get; set; }

    public string? RefAnterior { get; set; }

    public DateTime? AtualizacaoExportar { get; set; }

    public DateTime? DataExportacao { get; set; }

    public string? Email { get; set; }

    public string? StatusEnvio { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? EntregaPais { get; set; }

    public string? CobrancaPais { get; set; }

    public string? EntregaDdi { get; set; }

    public string? CobrancaDdi { get; set; }

    public string? ObsDeFaturamento { get; set; }

    public bool IsentoIpi { get; set; }

    public bool IsentoIcms { get; set; }

    /// <summary>
    /// Nullable decimal: null and 0 stay distinguishable.
    /// </summary>
    public decimal? Irrf { get; set; }

    public string? MesesSemVencimento { get; set; }

    public string? DataFixaPgto { get; set; }

    public short? AceitaAgruparFatura { get; set; }

    public string? Passweb { get; set; }

    public DateTime? VencimentoPassweb { get; set; }

    public short? NumeroViasFatura { get; set; }

    public string? ReportFatura { get; set; }

    public short? DiasAntecipacaoPgto { get; set; }

    /// <summary>
    /// A byte, so values are limited to 0 through 255, with null also allowed.
    /// </summary>
    public byte? PossuiRecargo { get; set; }

    public string? CodigoChave { get; set; }

    public short? TipoRelacaoComercial { get; set; }

    public int? IdClasifClifor { get; set; }

    public string? EntregaRazaoSocial { get; set; }

    public string? CobrancaRazaoSocial { get; set; }

    public bool AceitaDiasFixo { get; set; }

    public string? CodClifor { get; set; }

    public string? CtbContaContabil { get; set; }

    public byte? IndicadorFiscalTerceiro { get; set; }

    public int? IdExcecaoGrupo { get; set; }

    public short? AgrupamentoItens { get; set; }

    public string? CodigoContato { get; set; }

    public string? Im { get; set; }

    public string? ImEntrega { get; set; }

    public string? ImCobranca { get; set; }

    public string? CadastroCliFor1 { get; set; }

    public string? InscricaoSuframa { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? CobrancaNumero { get; set; }

    public string? CobrancaComplemento { get; set; }

    public string? EntregaNumero { get; set; }

    public string? EntregaComplemento { get; set; }

    public string? Cnae { get; set; }

    public bool InclAutoGrpEcon { get; set; }

    public string? EmailNfe { get; set; }

    public string? CodMunicipioIbge { get; set; }

    public string? CodMunicipioIbgeEntrega { get; set; }

    public string? CodMunicipioIbgeCobranca { get; set; }

    public string? CodigoSpc { get; set; }

    public bool EnviadoSpc { get; set; }

    public string? Iest { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// A non-nullable byte array initialised with null!, so it is null on a new instance until
    /// something assigns it.
    /// </summary>
    public byte[] LxHash { get; set; } = null!;

    public string? TipoTributacao { get; set; }

    public bool IndicaCprb { get; set; }

    public short AtividadeSimplesNacional { get; set; }

    /// <summary>
    /// The getter is declared non-null, but [param: AllowNull] lets callers assign null without a
    /// nullable warning. The null! initialiser means reads can return null on a new instance.
    /// </summary>
    public virtual Fornecedor Fornecedores { get; [param: AllowNull] set; } = null!;

    /// <summary>
    /// This and the other object-valued properties below are nullable and start as null. Setting
    /// one does not change its matching string field (Banco, Pais, Uf and so on).
    /// </summary>
    public virtual Banco? BancoNavigation { get; set; }

    public virtual Pais? CobrancaPaisNavigation { get; set; }

    public virtual UnidadesFederacao? CobrancaUfNavigation { get; set; }

    public virtual Contato? CodigoContatoNavigation { get; set; }

    public virtual CtbContaPlano? CtbContaContabilNavigation { get; set; }

    public virtual Pais? EntregaPaisNavigation { get; set; }

    public virtual UnidadesFederacao? EntregaUfNavigation { get; set; }

    public virtual CtbExcecaoGrupo? IdExcecaoGrupoNavigation { get; set; }

    public virtual CtbLxIndicadorFiscalTerceiro? IndicadorFiscalTerceiroNavigation { get; set; }

    public virtual Pais? PaisNavigation { get; set; }

    public virtual UnidadesFederacao? UfNavigation { get; set; }

    /// <summary>
    /// Two properties of type ClientesAtacado and, further down, two of type Representante are kept
    /// apart. Each holds its own reference, so assigning one leaves its partner as it was.
    /// </summary>
    public virtual ClientesAtacado? ClientesAtacadoClienteAtacadoNavigation { get; set; }

    public virtual ClientesAtacado? ClientesAtacadoCliforNavigation { get; set; }

    public virtual Representante? RepresentanteCliforNavigation { get; set; }

    public virtual Representante? RepresentanteRepresentante1Navigation { get; set; }

    public virtual Filial? Filial { get; set; }

    /// <summary>
    /// Unlike the collections in the other classes here, this one has no initialiser and is
    /// nullable. It is null on a new instance, so callers must check it or create it before adding.
    /// </summary>
    public virtual ICollection<Entradas>? Entradas { get; set; }
}
