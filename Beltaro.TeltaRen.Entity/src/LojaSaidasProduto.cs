/*
 * Holds one product-and-color line of an outgoing movement, with prices, value, a total quantity
 * and a quantity per size. The forty-eight size quantities live in one private array. The En1 to
 * En48 properties and the GetQuantidade and SetQuantidades methods are two views of that same
 * storage, so a write through either shows up in the other. The line refers back to its LojaSaida
 * header.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaSaidasProduto
{
    public string RomaneioProduto { get; set; } = null!;

    public string Filial { get; set; } = null!;

    public string Produto { get; set; } = null!;

    public string CorProduto { get; set; } = null!;

    /// <summary>
    /// Each EnN reads and writes quantidades[N]. The getter never returns null, and an unset size
    /// reads as 0. Assigning null stores 0, so a null size from the database loads as 0.
    /// </summary>
    public int? En1 { get => quantidades[1]; set => quantidades[1] = value ?? 0; }

    /// <summary>
    /// Each EnN uses its own slot N. For example, setting En2 = 7 makes GetQuantidade(2) return 7,
    /// and setting En2 = null makes both En2 and GetQuantidade(2) return 0.
    /// </summary>
    public int? En2 { get => quantidades[2]; set => quantidades[2] = value ?? 0; }

    public int? En3 { get => quantidades[3]; set => quantidades[3] = value ?? 0; }

    public int? En4 { get => quantidades[4]; set => quantidades[4] = value ?? 0; }

    public int? En5 { get => quantidades[5]; set => quantidades[5] = value ?? 0; }

    public int? En6 { get => quantidades[6]; set => quantidades[6] = value ?? 0; }

    public int? En7 { get => quantidades[7]; set => quantidades[7] = value ?? 0; }

    public int? En8 { get => quantidades[8]; set => quantidades[8] = value ?? 0; }

    public int? En9 { get => quantidades[9]; set => quantidades[9] = value ?? 0; }

    public int? En10 { get => quantidades[10]; set => quantidades[10] = value ?? 0; }

    public int? En11 { get => quantidades[11]; set => quantidades[11] = value ?? 0; }

    public int? En12 { get => quantidades[12]; set => quantidades[12] = value ?? 0; }

    public int? En13 { get => quantidades[13]; set => quantidades[13] = value ?? 0; }

    public int? En14 { get => quantidades[14]; set => quantidades[14] = value ?? 0; }

    public int? En15 { get => quantidades[15]; set => quantidades[15] = value ?? 0; }

    public int? En16 { get => quantidades[16]; set => quantidades[16] = value ?? 0; }

    public int? En17 { get => quantidades[17]; set => quantidades[17] = value ?? 0; }
    public int? En18 { get => quantidades[18]; set => quantidades[18] = value ?? 0; }
    public int? En19 { get => quantidades[19]; set => quantidades[19] = value ?? 0; }

    public int? En20 { get => quantidades[20]; set => quantidades[20] = value ?? 0; }

    public int? En21 { get => quantidades[21]; set => quantidades[21] = value ?? 0; }

    public int? En22 { get => quantidades[22]; set => quantidades[22] = value ?? 0; }

    public int? En23 { get => quantidades[23]; set => quantidades[23] = value ?? 0; }

    public int? En24 { get => quantidades[24]; set => quantidades[24] = value ?? 0; }

    public int? En25 { get => quantidades[25]; set => quantidades[25] = value ?? 0; }

    public int? En26 { get => quantidades[26]; set => quantidades[26] = value ?? 0; }

    public int? En27 { get => quantidades[27]; set => quantidades[27] = value ?? 0; }

    public int? En28 { get => quantidades[28]; set => quantidades[28] = value ?? 0; }

    public int? En29 { get => quantidades[29]; set => quantidades[29] = value ?? 0; }

    public int? En30 { get => quantidades[30]; set => quantidades[30] = value ?? 0; }

    public int? En31 { get => quantidades[31]; set => quantidades[31] = value ?? 0; }

    public int? En32 { get => quantidades[32]; set => quantidades[32] = value ?? 0; }

    public int? En33 { get => quantidades[33]; set => quantidades[33] = value ?? 0; }

    public int? En34 { get => quantidades[34]; set => quantidades[34] = value ?? 0; }

    public int? En35 { get => quantidades[35]; set => quantidades[35] = value ?? 0; }

    public int? En36 { get => quantidades[36]; set => quantidades[36] = value ?? 0; }

    public int? En37 { get => quantidades[37]; set => quantidades[37] = value ?? 0; }

    public int? En38 { get => quantidades[38]; set => quantidades[38] = value ?? 0; }

    public int? En39 { get => quantidades[39]; set => quantidades[39] = value ?? 0; }

    public int? En40 { get => quantidades[40]; set => quantidades[40] = value ?? 0; }

    public int? En41 { get => quantidades[41]; set => quantidades[41] = value ?? 0; }

    public int? En42 { get => quantidades[42]; set => quantidades[42] = value ?? 0; }

    public int? En43 { get => quantidades[43]; set => quantidades[43] = value ?? 0; }

    public int? En44 { get => quantidades[44]; set => quantidades[44] = value ?? 0; }

    public int? En45 { get => quantidades[45]; set => quantidades[45] = value ?? 0; }

    public int? En46 { get => quantidades[46]; set => quantidades[46] = value ?? 0; }

    public int? En47 { get => quantidades[47]; set => quantidades[47] = value ?? 0; }

    public int? En48 { get => quantidades[48]; set => quantidades[48] = value ?? 0; }

    /// <summary>
    /// Valor and Preco1 to Preco4 are independent nullable decimals; no member derives one from
    /// another or from the quantities.
    /// </summary>
    public decimal? Valor { get; set; }

    public decimal? Preco4 { get; set; }

    public decimal? Preco3 { get; set; }

    public decimal? Preco2 { get; set; }

    public decimal? Preco1 { get; set; }

    /// <summary>
    /// QtdeSaida is stored apart from the size array and nothing recomputes it. Setting En1 = 3 and
    /// En2 = 2 leaves it at its old value until 5 is assigned.
    /// </summary>
    public int? QtdeSaida { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
    
    /// <summary>
    /// Slots 1 to 48 back En1 to En48; slot 0 has no property and is reached only through
    /// GetQuantidade and SetQuantidades. The field initialiser runs before any constructor body, so
    /// the array exists before any En setter is called. Its length of 49 makes 48 the highest
    /// usable size index.
    /// </summary>
    private int[] quantidades = new int[49];
    public virtual LojaSaida LojaSaida { get; set; } = null!;

    /// <summary>
    /// Returns the stored quantity with no range check. tamanho must be 0 to 48, or the array
    /// access throws IndexOutOfRangeException; for example, GetQuantidade(49) throws, and an unset
    /// size returns 0.
    /// </summary>
    public int GetQuantidade(int tamanho)
    {
        return quantidades[tamanho];
    }

    /// <summary>
    /// Overwrites one size slot directly, with the same 0 to 48 range and exception as
    /// GetQuantidade. Negative values are stored as given, and QtdeSaida and Valor are left
    /// unchanged.
    /// </summary>
    public void SetQuantidades(int tamanho, int quantidade)
    {
        quantidades[tamanho] = quantidade;
    }
}
