/*
 * Maps the PrdSkuProduto entity for Entity Framework Core onto table PRD_SKU_PRODUTO in schema
 * LX_PRD. It sets the key, column names, string lengths, numeric precision, database defaults,
 * indexes and foreign keys. EF Core calls Configure while it builds the model for a context that
 * applies this configuration. The explicit names for the key, indexes and constraints shape the
 * DDL that migrations generate and let the model line up with an existing database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuProdutoMap : IEntityTypeConfiguration<PrdSkuProduto>
{
    /// <summary>
    /// Each call adds to the same entity builder, so the key, indexes, columns and relationships
    /// together make up the one mapping for this type.
    /// </summary>
    public void Configure(EntityTypeBuilder<PrdSkuProduto> builder)
    {
        // IdSku is the primary key. HasName changes only the constraint name in generated DDL, not
        // how queries address rows.
        builder.HasKey(e => e.IdSku).HasName("XPK_PRD_SKU_PRODUTO");

        // Without the LX_PRD schema argument, EF Core would place the table in the provider's
        // default schema.
        builder.ToTable("PRD_SKU_PRODUTO", "LX_PRD");

        // Each foreign key column gets its own single-column index, named explicitly so migrations
        // keep those names rather than generating their own.
        builder.HasIndex(e => e.IdAgrupadorRegraPrd, "IX_ID_AGRUPADOR_REGRA_PRD");

        // HasFillFactor is a SQL Server setting. 95 leaves about 5% of each index leaf page free,
        // which reduces page splits when rows are inserted out of key order.
        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO").HasFillFactor(95);

        builder.HasIndex(e => e.IdCest, "IX_ID_CEST");

        builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL");

        builder.HasIndex(e => e.IdCodOrigemMercadoria, "IX_ID_COD_ORIGEM_MERCADORIA");

        builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

        // The four numbered variant-value columns and the horizontal one are each indexed
        // separately, matching their five separate foreign keys below.
        builder.HasIndex(e => e.IdPrdVarianteValor01, "IX_ID_PRD_VARIANTE_VALOR_01");

        builder.HasIndex(e => e.IdPrdVarianteValor02, "IX_ID_PRD_VARIANTE_VALOR_02");

        builder.HasIndex(e => e.IdPrdVarianteValor03, "IX_ID_PRD_VARIANTE_VALOR_03");

        builder.HasIndex(e => e.IdPrdVarianteValor04, "IX_ID_PRD_VARIANTE_VALOR_04");

        builder.HasIndex(e => e.IdPrdVarianteValorHorizontal, "IX_ID_PRD_VARIANTE_VALOR_HORIZONTAL");

        // Unique per IdBeltaro and CodSku, so the same SKU code can repeat across different
        // IdBeltaro values but never within one. Inserting a duplicate pair fails with a
        // unique-index violation on SaveChanges.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodSku }, "XAK1_PRD_SKU_PRODUTO")
            .IsUnique()
            .HasFillFactor(95);

        // A composite index covering lookups by IdBeltaro and IdArtigo. Because IdSku is included,
        // the key can be returned from the index alone without reading the table.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdArtigo, e.IdSku }, "XIE_1_PRD_SKU_PRODUTO").HasFillFactor(95);

        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        // IsUnicode(false) with HasMaxLength(60) maps to varchar(60) rather than nvarchar. A
        // longer string fails on SaveChanges instead of being stored.
        builder.Property(e => e.CodItemFiscal)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("COD_ITEM_FISCAL");
        // CodSku is required and limited to 25 characters. It is also half of the unique XAK1
        // index above, so it must be set before insert.
        builder.Property(e => e.CodSku)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("COD_SKU");
        builder.Property(e => e.DescItemFiscal)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_ITEM_FISCAL");
        builder.Property(e => e.DescSku)
            .IsRequired()
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_SKU");
        builder.Property(e => e.DesmembraItemEstoque)
            .HasColumnName("DESMEMBRA_ITEM_ESTOQUE");
        // The property is UsaRfid, but the column it reads and writes is INDICA_RFID.
        builder.Property(e => e.UsaRfid)
            .HasColumnName("INDICA_RFID");
        builder.Property(e => e.DesmembraItemFiscal)
            .HasColumnName("DESMEMBRA_ITEM_FISCAL");
        builder.Property(e => e.DesmembraItemVenda)
            .HasColumnName("DESMEMBRA_ITEM_VENDA");
        builder.Property(e => e.ExIdItemFiscal)
            .HasColumnName("EX_ID_ITEM_FISCAL");
        builder.Property(e => e.IdAgrupadorRegraPrd)
            .HasColumnName("ID_AGRUPADOR_REGRA_PRD");
        builder.Property(e => e.IdArtigo)
            .HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdCest)
            .HasColumnName("ID_CEST");
        builder.Property(e => e.IdClassifFiscal)
            .HasColumnName("ID_CLASSIF_FISCAL");
        builder.Property(e => e.IdCodOrigemMercadoria)
            .HasColumnName("ID_COD_ORIGEM_MERCADORIA");
        builder.Property(e => e.IdFinalidade)
            .HasColumnName("ID_FINALIDADE");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdVarianteValor01)
            .HasColumnName("ID_PRD_VARIANTE_VALOR_01");
        builder.Property(e => e.IdPrdVarianteValor02)
            .HasColumnName("ID_PRD_VARIANTE_VALOR_02");
        builder.Property(e => e.IdPrdVarianteValor03)
            .HasColumnName("ID_PRD_VARIANTE_VALOR_03");
        builder.Property(e => e.IdPrdVarianteValor04)
            .HasColumnName("ID_PRD_VARIANTE_VALOR_04");
        builder.Property(e => e.IdPrdVarianteValorHorizontal)
            .HasColumnName("ID_PRD_VARIANTE_VALOR_HORIZONTAL");
        builder.Property(e => e.Inativo)
            .HasColumnName("INATIVO");
        builder.Property(e => e.IndicaNumeroSerie)
            .HasColumnName("INDICA_NUMERO_SERIE");
        builder.Property(e => e.IndicaSkuCompra)
            .HasColumnName("INDICA_SKU_COMPRA");
        builder.Property(e => e.IndicaSkuVenda)
            .HasColumnName("INDICA_SKU_VENDA");
        builder.Property(e => e.LxEmbalagem)
            .HasColumnName("LX_EMBALAGEM");
        // numeric(9, 3) keeps 9 digits with 3 after the point, so the largest value is 999999.999.
        // The database default of 0 applies when EF Core leaves the column out of an INSERT.
        builder.Property(e => e.MultiploUnidade)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(9, 3)")
            .HasColumnName("MULTIPLO_UNIDADE");
        // With no maximum length, a non-Unicode string maps to varchar(max) on SQL Server.
        builder.Property(e => e.ObsSku)
            .IsUnicode(false)
            .HasColumnName("OBS_SKU");
        builder.Property(e => e.OrdemVisualizacao)
            .HasColumnName("ORDEM_VISUALIZACAO");
        // numeric(7, 3) allows at most 4 digits before the point. 1234.567 fits, but 12345.0
        // overflows the column and the save fails.
        builder.Property(e => e.PesoBruto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(7, 3)")
            .HasColumnName("PESO_BRUTO");
        builder.Property(e => e.PesoLiquido)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(7, 3)")
            .HasColumnName("PESO_LIQUIDO");
        // numeric(15, 5) leaves 10 integer digits and 5 decimals, so 9999999999.99999 is the
        // largest value. The same precision is used for the minimum and multiple purchase
        // quantities below.
        builder.Property(e => e.QtdeLoteEconomicoCompra)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_LOTE_ECONOMICO_COMPRA");
        builder.Property(e => e.QtdeMinCompra)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MIN_COMPRA");
        builder.Property(e => e.QtdeMultiploCompra)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MULTIPLO_COMPRA");
        // IsFixedLength with HasMaxLength(25) and non-Unicode maps to char(25). Stored values are
        // padded with spaces, so "AB" reads back as "AB" followed by 23 spaces. When EF Core omits
        // the column on insert, the database default is a single space.
        builder.Property(e => e.RefMarcaFabricante)
            .IsFixedLength()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasDefaultValueSql("(' ')")
            .HasColumnName("REF_MARCA_FABRICANTE");
        // numeric(14, 0) has no scale, so this column holds whole numbers only. The same type is
        // used for Comprimento and Espessura.
        builder.Property(e => e.Altura)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 0)")
            .HasColumnName("ALTURA");
        builder.Property(e => e.Comprimento)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 0)")
            .HasColumnName("COMPRIMENTO");
        builder.Property(e => e.Espessura)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 0)")
            .HasColumnName("ESPESSURA");
        // Largura uses numeric(10, 0), which allows fewer digits than the other three dimension
        // columns.
        builder.Property(e => e.Largura)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(10, 0)")
            .HasColumnName("LARGURA");
        builder.Property(e => e.IdSkuEx)
            .HasColumnName("ID_SKU_EX");

        // No OnDelete behaviour is set on any relationship here, so EF Core's convention for
        // required or optional relationships decides what happens to SKUs when a principal is
        // deleted.
        builder.HasOne(d => d.LcfAgrupadorRegraPrd).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdAgrupadorRegraPrd)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_ABE8AF6A");

        // IdArtigo also leads the unique-free composite index with IdBeltaro, so lookups of SKUs
        // by article can use either that index or IX_ID_ARTIGO.
        builder.HasOne(d => d.PrdArtigo).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdArtigo)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_EAA00464");

        builder.HasOne(d => d.LcfCest).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdCest)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_5EF90CA3");

        builder.HasOne(d => d.LcfClassifFiscal).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdClassifFiscal)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_A7F75508");

        builder.HasOne(d => d.LcfOrigemMercadoria).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdCodOrigemMercadoria)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_E9E1E569");

        builder.HasOne(d => d.LcfFinalidade).WithMany(p => p.PrdSkuProdutos)
            .HasForeignKey(d => d.IdFinalidade)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_57004C73");

        // Each variant-value slot has its own inverse collection. This lets EF Core tell the five
        // relationships apart, so a principal's collection lists only the SKUs that reference it
        // through that particular column.
        builder.HasOne(d => d.PrdVarianteValor01).WithMany(p => p.PrdSkuProdutoIdPrdVarianteValor01Navigations)
            .HasForeignKey(d => d.IdPrdVarianteValor01)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_2B4ECCE4");

        builder.HasOne(d => d.PrdVarianteValor02).WithMany(p => p.PrdSkuProdutoIdPrdVarianteValor02Navigations)
            .HasForeignKey(d => d.IdPrdVarianteValor02)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_AFB6288A");

        builder.HasOne(d => d.PrdVarianteValor03).WithMany(p => p.PrdSkuProdutoIdPrdVarianteValor03Navigations)
            .HasForeignKey(d => d.IdPrdVarianteValor03)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_C0309579");

        builder.HasOne(d => d.PrdVarianteValor04).WithMany(p => p.PrdSkuProdutoIdPrdVarianteValor04Navigations)
            .HasForeignKey(d => d.IdPrdVarianteValor04)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_98F13660");

        // The horizontal variant value follows the same pattern as the four numbered slots: its
        // own foreign key column, its own index and its own inverse collection.
        builder.HasOne(d => d.PrdVarianteValorHorizontal).WithMany(p => p.PrdSkuProdutoIdPrdVarianteValorHorizontalNavigations)
            .HasForeignKey(d => d.IdPrdVarianteValorHorizontal)
            .HasConstraintName("FK_PRD_SKU_PRODUTO_73120C9A");
    }
}
