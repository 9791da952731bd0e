/*
 * Maps regions to table GEO_REGIAO in schema LX_GEO as a self-referencing tree. Each region can
 * point to a parent region, and the parent's inverse collection holds its children. Region codes
 * are unique fixed-width values.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoRegiaoMap : IEntityTypeConfiguration<GeoRegiao>
{
    public void Configure(EntityTypeBuilder<GeoRegiao> builder)
    {
        builder.HasKey(e => e.IdGeoRegiao).HasName("XPK_GEO_REGIAO");

        builder.ToTable("GEO_REGIAO", "LX_GEO");

        // Indexing the parent id speeds up finding the children of a region.
        builder.HasIndex(e => e.IdGeoRegiaoSuperior, "IX_ID_GEO_REGIAO_SUPERIOR");

        builder.HasIndex(e => e.CodGeoRegiao, "XAK1_GEO_REGIAO").IsUnique();

        builder.Property(e => e.IdGeoRegiao).HasColumnName("ID_GEO_REGIAO");
        // The code is a required char(6) column, and the unique key below it means no two regions
        // share a code.
        builder.Property(e => e.CodGeoRegiao)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("COD_GEO_REGIAO");
        builder.Property(e => e.DescGeoRegiao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_GEO_REGIAO");
        builder.Property(e => e.IdGeoRegiaoSuperior).HasColumnName("ID_GEO_REGIAO_SUPERIOR");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // The parent link points back into this same table. No delete behaviour is set here, so EF
        // Core's default applies to a parent that still has children.
        builder.HasOne(d => d.IdGeoRegiaoSuperiorNavigation).WithMany(p => p.InverseIdGeoRegiaoSuperiorNavigation)
            .HasForeignKey(d => d.IdGeoRegiaoSuperior)
            .HasConstraintName("FK_GEO_REGIAO_A388E8A1");
    }
}
