using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Describes a currency or indicator keyed by a short id, with its abbreviation, singular and
/// plural names for the whole unit and its fraction, and a flag marking it as an index. The
/// collections list the payment, cashier, order, price table, customer, supplier and group rows
/// that refer to it by key. Each starts as an empty HashSet.
/// </summary>
public class TcsMoedaIndicador
{
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Declared short; TcsMoedaIndicadorCotacao refers to it through two nullable short keys.
    /// </summary>
    public short IdMoedaIndicador { get; set; }

    public string SiglaMoedaIndicador { get; set; }

    public string NomeMoeda { get; set; }

    public string NomeFracaoMoeda { get; set; }

    public string NomeMoedaPlural { get; set; }

    /// <summary>
    /// The singular and plural name fields are separate strings; this class does not derive one
    /// from the other.
    /// </summary>
    public string NomeFracaoMoedaPlural { get; set; }

    public bool IndicaIndice { get; set; }

    public virtual ICollection<CrmCargaLojaVendaPgto> CrmCargaLojaVendaPgtos { get; set; } = new HashSet<CrmCargaLojaVendaPgto>();

    public virtual ICollection<LjvAtendimentoPgto> LjvAtendimentoPgtos { get; set; } = new HashSet<LjvAtendimentoPgto>();

    public virtual ICollection<LjvCaixaFechamento> LjvCaixaFechamentos { get; set; } = new HashSet<LjvCaixaFechamento>();

    public virtual ICollection<LjvCaixaRecebimentoPgto> LjvCaixaRecebimentoPgtos { get; set; } = new HashSet<LjvCaixaRecebimentoPgto>();

    public virtual ICollection<LjvCaixaRecebimento> LjvCaixaRecebimentos { get; set; } = new HashSet<LjvCaixaRecebimento>();

    public virtual ICollection<LjvPedidoPgto> LjvPedidoPgtos { get; set; } = new HashSet<LjvPedidoPgto>();

    public virtual ICollection<LnfCondicaoPagamento> LnfCondicaoPagamentos { get; set; } = new HashSet<LnfCondicaoPagamento>();

    public virtual ICollection<PrdTabelaPreco> PrdTabelaPrecos { get; set; } = new HashSet<PrdTabelaPreco>();

    public virtual ICollection<TbcClienteAtacado> TbcClienteAtacados { get; set; } = new HashSet<TbcClienteAtacado>();

    public virtual ICollection<TbcFornecedor> TbcFornecedors { get; set; } = new HashSet<TbcFornecedor>();

    public virtual ICollection<TbcGrupoEconomico> TbcGrupoEconomicos { get; set; } = new HashSet<TbcGrupoEconomico>();

    /// <summary>
    /// TcsMoedaIndicadorCotacao refers to this type twice; this collection holds quotes whose
    /// IdMoedaCotacao matches this row, and the next holds quotes whose IdMoedaIndicador matches
    /// it.
    /// </summary>
    public virtual ICollection<TcsMoedaIndicadorCotacao> TcsMoedaIndicadorCotacaoIdMoedaCotacaoNavigations { get; set; } = new HashSet<TcsMoedaIndicadorCotacao>();

    public virtual ICollection<TcsMoedaIndicadorCotacao> TcsMoedaIndicadorCotacaoIdMoedaIndicadorNavigations { get; set; } = new HashSet<TcsMoedaIndicadorCotacao>();
}
