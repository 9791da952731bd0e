/*
 * Holds one price table row with its currency, dates, Envia flags and status, and can point to a
 * base TabelasPreco of the same type through CodigoTabPrecoBase.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class TabelasPreco
{
    public string CodigoTabPreco { get; set; }
    public string Tabela { get; set; }
    public string Moeda { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value reads as DateTime.MinValue, while DataDesativacao below can
    /// be null.
    /// </summary>
    public DateTime LancamentoTabela { get; set; }
    public DateTime? DataDesativacao { get; set; }
    public bool AtacadoVarejo { get; set; }
    public string Status { get; set; }
    public bool EnviaLojaVarejo { get; set; }
    public bool EnviaLojaAtacado { get; set; }
    public bool EnviaRepresentante { get; set; }
    public bool EnviaVarejoInternet { get; set; }
    public bool EnviaAtacadoInternet { get; set; }
    public bool Inativo { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public string CondicaoPgto { get; set; }
    public string Obs { get; set; }

    public string CodigoTabPrecoBase { get; set; }

    /// <summary>
    /// Only stored here; no price is computed from the base table in this class.
    /// </summary>
    public decimal? PorcentagemTabelaBase { get; set; }

    public string PrecoTipo { get; set; }

    public int? Empresa { get; set; }

    public bool BloqAtualizacaoBase { get; set; }
    public int LxStatusRegistro { get; set; }
    /// <summary>
    /// Self-reference; InverseCodigoTabPrecoBaseNavigation below is typed for the tables on the
    /// other end of that link and starts empty.
    /// </summary>
    public virtual TabelasPreco CodigoTabPrecoBaseNavigation { get; set; }
    public virtual Moeda MoedaNavigation { get; set; }
    public virtual ICollection<ClientesAtacado> ClientesAtacados { get; set; } = new HashSet<ClientesAtacado>();
    public virtual ICollection<TabelasPreco> InverseCodigoTabPrecoBaseNavigation { get; set; } = new HashSet<TabelasPreco>();
}
