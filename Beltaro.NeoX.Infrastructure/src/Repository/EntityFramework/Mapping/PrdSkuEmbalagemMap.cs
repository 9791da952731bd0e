/*
 * Maps the packaging entity onto LX_PRD.PRD_SKU_EMBALAGEM. Each row relates a SKU to a
 * smaller-unit SKU and records a quantity, a discount absorption percentage and a description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuEmbalagemMap : IEntityTypeConfiguration<PrdSkuEmbalagem>
{
    public void Configure(EntityTypeBuilder<PrdSkuEmbalagem> builder)
    {
        // Composite key: a given pair of SKU and smaller-unit SKU can appear only once, and the
        // order of the properties sets the order of the key columns.
        builder.HasKey(e => new { e.IdSku, e.IdSkuUnidadeMenor }).HasName("XPK_PRD_SKU_EMBALAGEM");

        builder.ToTable("PRD_SKU_EMBALAGEM", "LX_PRD");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.HasIndex(e => e.IdSkuUnidadeMenor, "IX_ID_SKU_UNIDADE_MENOR");

        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdSkuUnidadeMenor).HasColumnName("ID_SKU_UNIDADE_MENOR");
        builder.Property(e => e.DescSku)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_SKU");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(5, 2) holds values up to 999.99. A new row gets 0 from the database when EF
        // omits the column.
        builder.Property(e => e.PorcAbsorcaoDesconto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PORC_ABSORCAO_DESCONTO");
        // numeric(15, 5) allows 10 integer digits and 5 decimal places.
        builder.Property(e => e.Qtde)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE");

        // Only IdSku gets a navigation and a constraint here. IdSkuUnidadeMenor is indexed but has
        // no relationship configured in this mapping.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuEmbalagems)
            .HasForeignKey(d => d.IdSku)
            .HasConstraintName("FK_PRD_SKU_EMBALAGEM_5A9AF888");
    }
}
