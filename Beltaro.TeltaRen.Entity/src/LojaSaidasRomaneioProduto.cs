/*
 * Describes one product line, by color and size, of a LojaSaidasRomaneio, with its quantity, net
 * prices, a rejection flag with its justification text, and the LojaSaidasRomaneioFiscal records
 * that belong to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class LojaSaidasRomaneioProduto
{
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public short Tamanho { get; set; }

    public string DescTamanho { get; set; } = null!;

    public short Qtde { get; set; }

    public decimal? PrecoLiquido { get; set; }

    /// <summary>
    /// Not computed from Qtde and PrecoLiquido: with Qtde 3 and PrecoLiquido 10.00 it stays null
    /// until something assigns it.
    /// </summary>
    public decimal? ValorLiquido { get; set; }

    public bool Rejeitado { get; set; }

    public DateTime DataParaTransferencia { get; set; }

    public string JustificativaRejeicao { get; set; } = null!;

    public virtual LojaSaidasRomaneio LojaSaidasRomaneio { get; set; } = null!;

    public virtual ICollection<LojaSaidasRomaneioFiscal> LojaSaidasRomaneioFiscals { get; set; } = new List<LojaSaidasRomaneioFiscal>();
}
