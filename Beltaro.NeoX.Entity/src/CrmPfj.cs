/*
 * Maps one row of LX_CRM.CRM_PFJ to an EF Core entity keyed by a 64-bit IdCrmPfj. Scalar
 * properties carry the row's own columns, including a set of nullable foreign-key ids. Beside them
 * sit thirteen optional reference navigations and twelve collections of rows in other tables that
 * refer back to this record. The class holds data only: loading, validation and keeping related
 * rows consistent happen in the context and services that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PFJ.
/// </summary>
public partial class CrmPfj
{
    /// <summary>
    /// Starts every collection navigation as an empty HashSet, so code building a new record can
    /// call Add on any of them before EF Core has loaded or attached anything. The setters stay
    /// public, so a caller can still replace a collection afterwards.
    /// </summary>
    public CrmPfj()
    {
        CrmCampanhaAcaoItems = new HashSet<CrmCampanhaAcaoItem>();
        CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
        CrmFidClientes = new HashSet<CrmFidCliente>();
        CrmPfjAtributos = new HashSet<CrmPfjAtributo>();
        CrmPfjEndEletronicos = new HashSet<CrmPfjEndEletronico>();
        CrmPfjEnderecos = new HashSet<CrmPfjEndereco>();
        CrmPfjTelefones = new HashSet<CrmPfjTelefone>();
        LjvAtendimentos = new HashSet<LjvAtendimento>();
        LjvCaixaRecebimentos = new HashSet<LjvCaixaRecebimento>();
        LjvLgpdPendenciaSyncpackages = new HashSet<LjvLgpdPendenciaSyncpackage>();
        LjvPedidos = new HashSet<LjvPedido>();
        StkRomaneioNfs = new HashSet<StkRomaneioNf>();
    }

    /// <summary>
    /// Primary key. It is a long here, while most tables in this schema use int keys.
    /// CrmPfjAtributo, CrmPfjEndereco, CrmPfjTelefone and CrmPfjEndEletronico store it as a long
    /// IdCrmPfj to match.
    /// </summary>
    public long IdCrmPfj { get; set; }

    /// <summary>
    /// Address, phone and electronic-address values are also stored inline on this row, apart from
    /// the CrmPfjEndereco, CrmPfjTelefone and CrmPfjEndEletronico children. This class does not
    /// copy values between the inline columns and those rows.
    /// </summary>
    public string? Bairro { get; set; }

    public string? Cargo { get; set; }

    public string? CartaoFidelidade { get; set; }

    public string? Celular { get; set; }

    public string? Cep { get; set; }

    public string? Cidade { get; set; }

    public bool ClienteBloqueado { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, which only silences the compiler warning.
    /// A new instance holds null here and in CodigoPfj until a caller or a query fills them.
    /// </summary>
    public string CnpjCpf { get; set; } = null!;

    public string CodigoPfj { get; set; } = null!;

    public string? Complemento { get; set; }

    public DateTime? DataAlteracao { get; set; }

    public DateTime? DataCadastro { get; set; }

    public DateTime? DataFidIntencaoAderir { get; set; }

    public DateTime? DataNascimento { get; set; }

    public string? Ddd { get; set; }

    public string? DddCelular { get; set; }

    public string? Ddi { get; set; }

    public string? DdiCelular { get; set; }

    public string? DescPais { get; set; }

    public string? DescUf { get; set; }

    public string? EnderecoEletronico { get; set; }

    public bool FidIntencaoAderir { get; set; }

    public bool FormadorOpiniao { get; set; }

    /// <summary>
    /// Nullable foreign-key ids. A null value leaves the matching reference navigation below empty.
    /// IdPais and IdRegimeTributario are short rather than int, so values assigned to them must fit
    /// that range.
    /// </summary>
    public int? IdBandeiraRede { get; set; }

    public int? IdCep { get; set; }

    public int? IdCrmClassificacaoCliente { get; set; }

    public int? IdCrmEscolaridade { get; set; }

    public int? IdCrmFaixaRenda { get; set; }

    public int? IdCrmProfissao { get; set; }

    public int? IdCrmSegmentoCliente { get; set; }

    public int? IdCrmSubtipoCliente { get; set; }

    public int? IdCrmTipoCliente { get; set; }

    public int? IdIndicadorFiscalPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdLoja { get; set; }

    public short? IdPais { get; set; }

    public short? IdRegimeTributario { get; set; }

    /// <summary>
    /// Nullable bool, so unlike InativoParaCrm and the other flags it has three states. Code
    /// reading it must decide how to treat null rather than assume false.
    /// </summary>
    public bool? Inativo { get; set; }

    public bool InativoParaCrm { get; set; }

    public bool? IndicaClienteLoja { get; set; }

    public bool IndicaDivergencia { get; set; }

    public bool IndicaFuncionario { get; set; }

    public bool IndicaLoyalty { get; set; }

    public bool IndicaProspect { get; set; }

    public bool IndicaVendedorLoja { get; set; }

    public decimal? Latitude { get; set; }

    public string? Logradouro { get; set; }

    public decimal? Longitude { get; set; }

    /// <summary>
    /// Single-byte codes. This class defines no enum or range for them, so any value from 0 to 255
    /// is accepted.
    /// </summary>
    public byte? LxEstadoCivil { get; set; }

    public byte? LxSexo { get; set; }

    public byte? LxStatusCadastro { get; set; }

    public byte? LxTipoEndereco { get; set; }

    public byte? LxTipoLogradouro { get; set; }

    public byte? LxTipoTelefone { get; set; }

    public bool NaoPodePontuar { get; set; }

    public bool NaoPodeTrocar { get; set; }

    public bool NaoPodeUsarPontos { get; set; }

    public string? NomeCliente { get; set; }

    public string? Numero { get; set; }

    public string? Obs { get; set; }

    public string? ObsEndereco { get; set; }

    public bool OptoutEmail { get; set; }

    public bool OptoutEndereco { get; set; }

    public bool OptoutTelefone { get; set; }

    public string? PfNome { get; set; }

    public bool PfPj { get; set; }

    public string? PfSobrenome { get; set; }

    public string? PrefixoOrigem { get; set; }

    public int QtdeDependentes { get; set; }

    public string? Ramal { get; set; }

    public string? RazaoSocialNomeCompleto { get; set; }

    public string? RgIe { get; set; }

    public string? Telefone { get; set; }

    /// <summary>
    /// Optional reference navigations, each nullable and virtual so EF Core proxies can override
    /// them when the context enables them. Without Include or lazy loading they stay null even when
    /// the matching id holds a value.
    /// </summary>
    public virtual TbcBandeiraRede? TbcBandeiraRede { get; set; }

    public virtual CrmClassificacaoCliente? CrmClassificacaoCliente { get; set; }

    public virtual CrmEscolaridade? CrmEscolaridade { get; set; }

    public virtual CrmFaixaRendum? CrmFaixaRenda { get; set; }

    public virtual CrmProfissao? CrmProfissao { get; set; }

    public virtual CrmSegmentoCliente? CrmSegmentoCliente { get; set; }

    public virtual CrmSubtipoCliente? CrmSubtipoCliente { get; set; }

    public virtual CrmTipoCliente? CrmTipoCliente { get; set; }

    public virtual LcfIndicadorFiscalPfj? LcfIndicadorFiscalPfj { get; set; }

    public virtual LjvLoja? LjvLoja { get; set; }

    public virtual GeoPais? GeoPais { get; set; }

    public virtual LcfRegimeTributario? LcfRegimeTributario { get; set; }

    public virtual GeoCep? GeoCep { get; set; }

    /// <summary>
    /// Collections of rows in other tables that refer to this record. They start empty from the
    /// constructor and are filled only by Include, lazy loading or relationship fix-up of tracked
    /// entities.
    /// </summary>
    public virtual ICollection<CrmCampanhaAcaoItem> CrmCampanhaAcaoItems { get; set; }

    public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }

    public virtual ICollection<CrmFidCliente> CrmFidClientes { get; set; }

    public virtual ICollection<CrmPfjAtributo> CrmPfjAtributos { get; set; }

    public virtual ICollection<CrmPfjEndEletronico> CrmPfjEndEletronicos { get; set; }

    public virtual ICollection<CrmPfjEndereco> CrmPfjEnderecos { get; set; }

    public virtual ICollection<CrmPfjTelefone> CrmPfjTelefones { get; set; }

    public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }

    public virtual ICollection<LjvCaixaRecebimento> LjvCaixaRecebimentos { get; set; }

    public virtual ICollection<LjvLgpdPendenciaSyncpackage> LjvLgpdPendenciaSyncpackages { get; set; }

    public virtual ICollection<LjvPedido> LjvPedidos { get; set; }

    public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
}
