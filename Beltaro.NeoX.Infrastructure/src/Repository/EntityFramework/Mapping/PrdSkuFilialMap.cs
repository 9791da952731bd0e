/*
 * Maps PrdSkuFilial to LX_PRD.PRD_SKU_FILIAL as a link row keyed by the pair of its two ids,
 * indexing each id and tying each to its parent entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuFilialMap : IEntityTypeConfiguration<PrdSkuFilial>
    {
        public void Configure(EntityTypeBuilder<PrdSkuFilial> builder)
        {
            // Because the key is the (IdSku, IdFilialPfj) pair, a SKU can appear once per filial,
            // and a second row with an equal pair is rejected as a duplicate key.
            builder.HasKey(e => new { e.IdSku, e.IdFilialPfj })
                .HasName("XPK_PRD_SKU_FILIAL");

            builder.ToTable("PRD_SKU_FILIAL", "LX_PRD");

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // ClientSetNull creates the constraint with no database delete action, so only
            // dependents EF Core is tracking have this foreign key cleared when the principal is
            // deleted.
            builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdSkuFilials)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_FILIAL_4294145F");

            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.PrdSkuFilials)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_FILIAL_486041C7");
        }
    }
}
