using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela para definição das transações que serão executadas dentro do Avatar.
/// </summary>
public partial class TcsTransacao
{
    /// <summary>
    /// Creates the dependent set so that child transactions can be added to a new instance without
    /// a null check.
    /// </summary>
    public TcsTransacao()
    {
        TcsTransacaoDependentes = new HashSet<TcsTransacaoDependente>();
    }

    /// <summary>
    /// Primary key; dependent rows, menu entries, tags and rules all refer to it.
    /// </summary>
    public long IdTransacao { get; set; }

    /// <summary>
    /// Links the transaction to the TcsObjeto it runs.
    /// </summary>
    public long IdObjeto { get; set; }

    public string CodTransacao { get; set; } = null!;

    public string DescTransacao { get; set; } = null!;

    public byte LxTipoTransacao { get; set; }

    public string ClasseNome { get; set; } = null!;

    public bool Inativo { get; set; }

    public string? Icone { get; set; }

    /// <summary>
    /// Null means no background colour has been set.
    /// </summary>
    public int? LxCorFundo { get; set; }

    public int? LxTamanhoApresentacao { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required short label; it must be assigned before saving.
    /// </summary>
    public string NomeCurto { get; set; } = null!;

    /// <summary>
    /// Atributo colocado para agrupar transações de acordo com as TAG's no arquivo JSON do Avatar, apesar de não estar associado diretamente a um produto Corporativo, serve para agrupar as transações em TAG's que seriam ligadas com os botões de ações do acervo de transações.
    /// </summary>
    public string? Tag { get; set; }

    /// <summary>
    /// Contains the rows whose IdTransacao is this transaction, that is, the dependents hanging
    /// from it.
    /// </summary>
    public virtual ICollection<TcsTransacaoDependente> TcsTransacaoDependentes { get; set; }
}
