/*
 * Maps user-to-profile link rows to TCS_USUARIO_PERFIL in schema LX_TCS. Each row has its own
 * surrogate key plus one profile reference and one user reference. EF Core calls Configure while
 * building the model, and migrations use the key, index and constraint names given here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioPerfilMap : IEntityTypeConfiguration<TcsUsuarioPerfil>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioPerfil> builder)
    {
        // The key is a single surrogate column, so the same user and profile pair may appear in
        // several rows.
        builder.HasKey(e => e.IdTcsUsuarioPerfil).HasName("XPK_TCS_USUARIO_PERFIL");

        builder.ToTable("TCS_USUARIO_PERFIL", "LX_TCS");

        builder.HasIndex(e => e.IdPerfil, "IX_ID_PERFIL");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdTcsUsuarioPerfil).HasColumnName("ID_TCS_USUARIO_PERFIL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPerfil).HasColumnName("ID_PERFIL");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");

        // With ClientSetNull, deleting a tracked profile makes EF set this foreign key to null on
        // loaded link rows, and the database constraint does not cascade.
        builder.HasOne(d => d.IdPerfilNavigation).WithMany(p => p.TcsUsuarioPerfils)
            .HasForeignKey(d => d.IdPerfil)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_PERFIL_7CA37F62");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioPerfils)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_PERFIL_4C5E61A7");
    }

}
