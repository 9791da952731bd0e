/*
 * Holds one CodigoEpc for a SKU at an IdLoja and IdFilialPfj, with an Inativo flag, DataAlteracao,
 * an optional UltimoTipoMov and optional links to a barcode row and a StkRomaneioItem.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdSkuEpc
{
    public PrdSkuEpc() { }

    public long IdPrdSkuEpc { get; set; }
    public int IdBeltaro { get; set; }

    public int IdLoja { get; set; }

    public int IdFilialPfj { get; set; }

    public int IdSku { get; set; }

    public string CodigoEpc { get; set; } = null!;

    public bool Inativo { get; set; }

    public DateTime DataAlteracao { get; set; }

    public long IdSkuCodigoBarra { get; set; }

    public string? UltimoTipoMov { get; set; }

    public long? IdStkRomaneioItem { get; set; }

    public int? IdSistemaIntegracao { get; set; }

    public virtual PrdSkuCodigoBarra? PrdSkuCodigoBarra { get; set; }

    public virtual StkRomaneioItem? StkRomaneioItem { get; set; }

    public virtual PrdSkuProduto PrdSkuProduto { get; set; } = null!;

    /// <summary>
    /// Unlike the HashSets elsewhere, this set comes from a property initializer as a List. It is
    /// not null on a new instance but keeps an object twice if it is added twice.
    /// </summary>
    public virtual ICollection<StkRomaneioItemEpc> StkRomaneioItemEpcs { get; set; } = new List<StkRomaneioItemEpc>();
}
