using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaSaidasRomaneioFiscal
{
    /// <summary>
    /// One row per product, colour and size of a shipment. Tamanho is a short here, while
    /// LojaSaidasProduto addresses sizes 1 to 48 by index.
    /// </summary>
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public short Tamanho { get; set; }

    /// <summary>
    /// Quantidade relacionada na nota de entrada.
    /// </summary>
    public short QtdRelacionada { get; set; }

    /// <summary>
    /// Representa a quantidade NOTA que será lançada na nota de devolução
    /// </summary>
    public short QtdDevolvidaLoja { get; set; }

    /// <summary>
    /// Representa o valor unitário da entrada.
    /// </summary>
    public decimal ValorUnitEntrada { get; set; }

    /// <summary>
    /// Valor da nota de entrada.
    /// </summary>
    public decimal ValorEntrada { get; set; }

    public string? NomeClifor { get; set; }

    /// <summary>
    /// The inbound invoice reference is optional. SerieNfEntrada, NfEntrada, ItemImpressao and
    /// ChaveNfe may all be null.
    /// </summary>
    public string? SerieNfEntrada { get; set; }

    public string? NfEntrada { get; set; }

    public string? ItemImpressao { get; set; }

    public short SubItemTamanho { get; set; }

    public string? ChaveNfe { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string CodigoItem { get; set; } = null!;

    public string? RomaneioProdutoEntrada { get; set; }

    /// <summary>
    /// Set once the store invoice has been generated from this row. No logic here reads it.
    /// </summary>
    public bool NfLojaGerado { get; set; }

    public virtual LojaSaidasRomaneioProduto LojaSaidasRomaneioProduto { get; set; } = null!;
}
