/*
 * SPED item type codes described by their own names. No member sets a value, so the twelve count 0
 * to 11 by position. Inserting or reordering members changes every later code, and any number
 * above 11 cast to this type has no name.
 */
using System.ComponentModel;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

public enum TipoItemSpedDome
{
    [Description(nameof(MercadoriaRevenda))]
    MercadoriaRevenda,

    [Description(nameof(MateriaPrima))]
    MateriaPrima,

    [Description(nameof(Embalagem))]
    Embalagem,

    [Description(nameof(ProdutoEmProcesso))]
    ProdutoEmProcesso,

    [Description(nameof(ProdutoAcabado))]
    ProdutoAcabado,

    [Description(nameof(SubProduto))]
    SubProduto,

    [Description(nameof(ProdutoIntermediario))]
    ProdutoIntermediario,

    [Description(nameof(MaterialDeUsoEConsumo))]
    MaterialDeUsoEConsumo,

    [Description(nameof(AtivoImobilizado))]
    AtivoImobilizado,

    [Description(nameof(Servicos))]
    Servicos,

    [Description(nameof(OutrosInsumos))]
    OutrosInsumos,

    [Description(nameof(Outros))]
    Outros
}
