/*
 * Holds one representative row with commission and settlement fields, and navigation to two
 * CadastroCliFor records, a region, a type, a CtbContaPlano entry and another Representante as
 * manager.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class Representante
{
    public string DescricaoRepresentante { get; set; }
    public string Gerente { get; set; }
    public string Regiao { get; set; }
    public string Tipo { get; set; }
    public decimal? Comissao { get; set; }
    public decimal? PorcentagemAcerto { get; set; }
    public bool AcertoPgto { get; set; }
    public bool Inativo { get; set; }
    public decimal? MargemNegociacao { get; set; }
    /// <summary>
    /// DescontoComissao is a plain decimal that starts at 0, while Comissao, ComissaoGerente and
    /// the other rates are nullable.
    /// </summary>
    public decimal DescontoComissao { get; set; }
    public string CgcCpf { get; set; }
    public string Clifor { get; set; }
    public string Sequencial { get; set; }
    public decimal? ComissaoGerente { get; set; }
    public decimal? Irrf { get; set; }
    public string CodRepresentante { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string ContaContabil { get; set; }
    public string CtbContaContabil { get; set; }
    public virtual CadastroCliFor CliforNavigation { get; set; }
    public virtual CtbContaPlano CtbContaContabilNavigation { get; set; }
    /// <summary>
    /// Points to another Representante through Gerente; InverseGerenteNavigation below is typed for
    /// the representatives on the other end of that link.
    /// </summary>
    public virtual Representante GerenteNavigation { get; set; }
    public virtual RegioesVendum RegiaoNavigation { get; set; }
    /// <summary>
    /// The 1 suffix is needed because C# forbids a member named Representante inside class
    /// Representante; this is a second CadastroCliFor link besides CliforNavigation.
    /// </summary>
    public virtual CadastroCliFor Representante1Navigation { get; set; }
    public virtual RepreTipo TipoNavigation { get; set; }
    public virtual ICollection<Representante> InverseGerenteNavigation { get; set; } = new HashSet<Representante>();
}
