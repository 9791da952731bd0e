/*
 * Links one product and color of an outgoing movement to the incoming movement and branch it came
 * from. It holds an entry quantity and forty-eight per-size quantities, as plain data with no
 * behaviour.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaSaidasOrigem
{
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    public string? RomaneioProdutoEntrada { get; set; }

    public string? FilialEntrada { get; set; }

    /// <summary>
    /// QtdeEntrada is stored independently of the En fields; nothing here checks that it equals
    /// their sum.
    /// </summary>
    public int? QtdeEntrada { get; set; }

    /// <summary>
    /// En1 to En48 are plain nullable ints with no backing array, unlike LojaSaidasProduto. Here a
    /// null stays null, while there a null assignment stores 0 and reads back as 0. Copying a null
    /// from here into LojaSaidasProduto therefore becomes 0. Code summing these fields must handle
    /// null, since in C# null + 5 yields null.
    /// </summary>
    public int? En1 { get; set; }

    public int? En2 { get; set; }

    public int? En3 { get; set; }

    public int? En4 { get; set; }

    public int? En5 { get; set; }

    public int? En6 { get; set; }

    public int? En7 { get; set; }

    public int? En8 { get; set; }

    public int? En9 { get; set; }

    public int? En10 { get; set; }

    public int? En11 { get; set; }

    public int? En12 { get; set; }

    public int? En13 { get; set; }

    public int? En14 { get; set; }

    public int? En15 { get; set; }

    public int? En16 { get; set; }

    public int? En17 { get; set; }

    public int? En18 { get; set; }

    public int? En19 { get; set; }

    public int? En20 { get; set; }

    public int? En21 { get; set; }

    public int? En22 { get; set; }

    public int? En23 { get; set; }

    public int? En24 { get; set; }

    public int? En25 { get; set; }

    public int? En26 { get; set; }

    public int? En27 { get; set; }

    public int? En28 { get; set; }

    public int? En29 { get; set; }

    public int? En30 { get; set; }

    public int? En31 { get; set; }

    public int? En32 { get; set; }

    public int? En33 { get; set; }

    public int? En34 { get; set; }

    public int? En35 { get; set; }

    public int? En36 { get; set; }

    public int? En37 { get; set; }

    public int? En38 { get; set; }

    public int? En39 { get; set; }

    public int? En40 { get; set; }

    public int? En41 { get; set; }

    public int? En42 { get; set; }

    public int? En43 { get; set; }

    public int? En44 { get; set; }

    public int? En45 { get; set; }

    public int? En46 { get; set; }

    public int? En47 { get; set; }

    public int? En48 { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
