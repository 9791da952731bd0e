/*
 * Holds one row of product attributes for an integration batch, since it derives from
 * LoteIntegracao. Each property is bound to a column name through Column attributes. Most values
 * arrive as a code paired with a description, such as group, line, category, type, collection,
 * status, store network and unit. A change-version number comes with them.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class ProdutoAtributosChangeTrack : LoteIntegracao
{
    [Column("GRUPO_PRODUTO")]
    public string? GrupoProduto { get; set; }
    [Column("CODIGO_GRUPO")]
    public string? CodGrupoProduto { get; set; }
    [Column("SUBGRUPO_PRODUTO")]
    public string? SubGrupoProduto { get; set; }
    [Column("CODIGO_SUBGRUPO")]
    public string? CodSubGrupoProduto { get; set; }
    [Column("LINHA")]
    public string? Linha { get; set; }
    [Column("COD_LINHA")]
    public string? CodLinha { get; set; }
    [Column("GRIFFE")]
    public string? Griffe { get; set; }
    [Column("COD_GRIFFE")]
    public string? CodGriffe { get; set; }
    [Column("COD_CATEGORIA")]
    public string? CodigoCategoria { get; set; }
    [Column("CATEGORIA_PRODUTO")]
    public string? CategoriaProduto { get; set; }
    [Column("COD_SUBCATEGORIA")]
    public string? CodigoSubcategoria { get; set; }
    [Column("SUBCATEGORIA_PRODUTO")]
    public string? SubCategoriaProduto { get; set; }
    [Column("TIPO_PRODUTO")]
    public string? TipoProduto { get; set; }
    [Column("COD_TIPO_PRODUTO")]
    public string? CodTipoProduto { get; set; }
    [Column("COLECAO")]
    public string? Colecao { get; set; }
    [Column("DESC_COLECAO")]
    public string? DescColecao { get; set; }
    /// <summary>
    /// Non-nullable, so a row without this value holds 0 rather than null.
    /// </summary>
    [Column("TIPO_STATUS_PRODUTO")]
    public int TipoStatusProduto { get; set; }
    [Column("STATUS_PRODUTO")]
    public string? StatusProduto { get; set; }
    [Column("DESC_STATUS_PRODUTO")]
    public string? DescStatusProduto { get; set; }
    [Column("REDE_LOJAS")]
    public string? RedeLoja { get; set; }
    [Column("DESC_REDE_LOJAS")]
    public string? DescRedeLoja { get; set; }
    [Column("UNIDADE")]
    public string? Unidade { get; set; }
    [Column("DESC_UNIDADE")]
    public string? DescUnidade { get; set; }
    /// <summary>
    /// Kept as int, unlike the string attributes, so versions can be compared numerically.
    /// </summary>
    [Column("SYS_CHANGE_VERSION")]
    public int SysChangeVersion { get; set; }
    [Column("GRADE")]
    public string? Grade { get; set; }

    /// <summary>
    /// Builds a new GUID on every read, so two reads of Id on the same object give different
    /// values, and none depends on the row's data.
    /// </summary>
    public override string Id => Guid.NewGuid().ToString();
}
