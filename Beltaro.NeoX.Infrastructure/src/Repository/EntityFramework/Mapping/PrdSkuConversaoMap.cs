/*
 * Maps the SKU conversion entity onto LX_PRD.PRD_SKU_CONVERSAO. The table extends a SKU one-to-one
 * by reusing its id as its own primary key, and it holds the product, colour, grade, size and
 * order columns for that SKU.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuConversaoMap : IEntityTypeConfiguration<PrdSkuConversao>
{
    public void Configure(EntityTypeBuilder<PrdSkuConversao> builder)
    {
        builder.HasKey(e => e.IdSku).HasName("XPK_PRD_SKU_CONVERSAO");

        builder.ToTable("PRD_SKU_CONVERSAO", "LX_PRD");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        // The key is the SKU's own id, so the caller must set it; EF never asks the database to
        // generate it.
        builder.Property(e => e.IdSku).ValueGeneratedNever().HasColumnName("ID_SKU");
        // A fixed-length, non-Unicode column, so a code shorter than 10 characters is stored
        // padded with spaces.
        builder.Property(e => e.CorProduto)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COR_PRODUTO");
        builder.Property(e => e.Grade)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("GRADE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Ordem).HasColumnName("ORDEM");
        builder.Property(e => e.Produto)
            .IsRequired()
            .HasMaxLength(12)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("PRODUTO");
        builder.Property(e => e.Tamanho)
            .IsRequired()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("TAMANHO");

        // The generic HasForeignKey tells EF which side of the one-to-one relationship holds the
        // key. Because that key is also the primary key, a SKU can have at most one conversion
        // row.
        builder.HasOne(d => d.IdSkuNavigation).WithOne(p => p.PrdSkuConversao)
            .HasForeignKey<PrdSkuConversao>(d => d.IdSku)
            .HasConstraintName("FK_PRD_SKU_CONVERSAO_B659101F");
    }
}
