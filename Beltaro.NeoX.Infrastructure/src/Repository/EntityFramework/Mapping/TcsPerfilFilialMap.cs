/*
 * Maps TcsPerfilFilial to LX_TCS.TCS_PERFIL_FILIAL. Each row has its own key,
 * ID_TCS_PERFIL_FILIAL, and links a profile to an IdFilialPfj parent, with an index on each
 * foreign key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsPerfilFilialMap : IEntityTypeConfiguration<TcsPerfilFilial>
{
    public void Configure(EntityTypeBuilder<TcsPerfilFilial> builder)
    {
        // Unlike the pair-keyed TcsPerfilBandeiraRede, the key here is a single id, so this
        // mapping does not stop the same IdFilialPfj and IdPerfil pair from repeating.
        builder.HasKey(e => e.IdTcsPerfilFilial).HasName("XPK_TCS_PERFIL_FILIAL");

        builder.ToTable("TCS_PERFIL_FILIAL", "LX_TCS");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.Property(e => e.IdTcsPerfilFilial).HasColumnName("ID_TCS_PERFIL_FILIAL");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");

        // Both relationships use ClientSetNull, so the database constraints do not cascade. When a
        // tracked parent is deleted, EF Core sets the matching foreign key to null on the loaded
        // rows here.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.TcsPerfilFilials)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_PERFIL_FILIAL_3452205E");

        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsPerfilFilials)
            .HasForeignKey(d => d.IdPerfil)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_PERFIL_FILIAL_9A036152");
    }
}
