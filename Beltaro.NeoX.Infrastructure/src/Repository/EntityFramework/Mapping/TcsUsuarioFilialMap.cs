/*
 * Maps the link table LX_TCS.TCS_USUARIO_FILIAL, where each row grants one user one branch. It is
 * a many-to-many between TcsUsuario and the branch entity, modelled as two one-to-many
 * relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioFilialMap : IEntityTypeConfiguration<TcsUsuarioFilial>
{
    public void Configure(EntityTypeBuilder<TcsUsuarioFilial> builder)
    {
        builder.HasKey(e => e.IdTcsUsuarioFilial).HasName("XPK_TCS_USUARIO_FILIAL");

        builder.ToTable("TCS_USUARIO_FILIAL", "LX_TCS");

        // Each foreign key column has its own index, so lookups by branch and lookups by user can
        // both seek.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        // Unlike favourites, no unique index covers the user and branch pair, so nothing in this
        // mapping prevents duplicate links.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdTcsUsuarioFilial)
            .HasColumnName("ID_TCS_USUARIO_FILIAL");
        builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario)
            .HasColumnName("ID_USUARIO");

        // With ClientSetNull on both relationships, deleting a branch or a user makes EF null the
        // foreign key only on link rows it is tracking.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.TcsUsuarioFilials)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_FILIAL_04DDB9CE");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioFilials)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_FILIAL_7BC147CF");
    }
}
