/*
 * Maps PrdItemFiscalSku to the LX_PRD.PRD_ITEM_FISCAL_SKU table. It names the key, two indexes and
 * each column. It links every row to a PrdItemFiscal and to a PrdSkuProdutoOrigem through two
 * foreign keys, and each principal exposes the rows as its PrdItemFiscalSkus collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdItemFiscalSkuMap : IEntityTypeConfiguration<PrdItemFiscalSku>
    {
        public void Configure(EntityTypeBuilder<PrdItemFiscalSku> builder)
        {
            builder.HasKey(e => e.IdItemFiscalSku)
                .HasName("XPK_PRD_ITEM_FISCAL_SKU");

            builder.ToTable("PRD_ITEM_FISCAL_SKU", "LX_PRD");

            // Fill factor 80 is a SQL Server index setting: when the index is built, each leaf
            // page is left about 20% empty, so new COD_SKU values can go in before pages split.
            builder.HasIndex(e => e.CodSku, "IX_COD_SKU")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

            builder.Property(e => e.IdItemFiscalSku).HasColumnName("ID_ITEM_FISCAL_SKU");

            // Required, non-Unicode and limited to 25, so on SQL Server this becomes a varchar(25)
            // NOT NULL column.
            builder.Property(e => e.CodSku)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("COD_SKU");

            builder.Property(e => e.ExIdSkuOrigem).HasColumnName("EX_ID_SKU_ORIGEM");

            builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.HasOne(d => d.PrdItemFiscal)
                .WithMany(p => p.PrdItemFiscalSkus)
                .HasForeignKey(d => d.IdItemFiscal)
                .HasConstraintName("FK_PRD_ITEM_FISCAL_SK_95D39679");

            // No constraint name is given here, so EF Core names this foreign key by its own
            // convention.
            builder.HasOne(d => d.PrdSkuProdutoOrigem)
                .WithMany(p => p.PrdItemFiscalSkus)
                .HasForeignKey(d => d.ExIdSkuOrigem);
        }
    }
}
