/*
 * Heads one stock count of a branch: name, issue date, notes, responsible person, adjustment flags
 * and date, count type, and its item lines.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Stock count of a branch; NomeContagem is the key.
/// </summary>
public partial class Contagem
{
    public string NomeContagem { get; set; } = null!;

    public string? Filial { get; set; }

    public DateTime Emissao { get; set; }

    public string? Observacao { get; set; }

    public string? Responsavel { get; set; }

    public bool EstoqueAjustado { get; set; }

    public DateTime? DataAjuste { get; set; }

    public char? TipoContagem { get; set; }

    public bool SaldoArmazenado { get; set; }

    public bool ContagemPorAreaFechada { get; set; }

    /// <summary>
    /// Starts empty on a new count. Items refer back through ContagemItem.NomeContagem.
    /// </summary>
    public virtual ICollection<ContagemItem> Itens { get; set; } = new List<ContagemItem>();
}
