/*
 * Maps the coordinated-SKU entity onto LX_PRD.PRD_SKU_COORDENADO, a link table with its own key.
 * Each row pairs one SKU with one cartela through two many-to-one relationships, and both foreign
 * keys are indexed.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdSkuCoordenadoMap : IEntityTypeConfiguration<PrdSkuCoordenado>
{
    public void Configure(EntityTypeBuilder<PrdSkuCoordenado> builder)
    {
        builder.HasKey(e => e.IdPrdSkuCoordenado).HasName("XPK_PRD_SKU_COORDENADO");

        builder.ToTable("PRD_SKU_COORDENADO", "LX_PRD");

        builder.HasIndex(e => e.IdPrdCartela, "IX_ID_PRD_CARTELA");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.HasIndex(e => e.IdPrdCartela, "IX_PRD_SKU_COORDENADO_ID_PRD_CARTELA");

        builder.HasIndex(e => e.IdSku, "IX_PRD_SKU_COORDENADO_ID_SKU");

        builder.Property(e => e.IdPrdSkuCoordenado).HasColumnName("ID_PRD_SKU_COORDENADO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdCartela).HasColumnName("ID_PRD_CARTELA");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

        // No OnDelete is set, so deleting a cartela follows EF's convention for the nullability of
        // IdPrdCartela.
        builder.HasOne(d => d.IdPrdCartelaNavigation).WithMany(p => p.PrdSkuCoordenados)
            .HasForeignKey(d => d.IdPrdCartela)
            .HasConstraintName("FK_PRD_SKU_COORDENADO_C1988897");

        // With ClientSetNull, EF sets IdSku to null only in rows it is tracking when a SKU is
        // deleted. The database takes no action, so any untracked row that still points at the SKU
        // makes the delete fail on this constraint.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuCoordenados)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_SKU_COORDENADO_B92EB680");
    }
}
