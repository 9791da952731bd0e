/*
 * Configures the link table between users and economic groups: the key, one index per foreign key,
 * and two relationships. Each row joins one TcsUsuario to one group record through IdUsuario and
 * IdMelravia.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps which economic groups (ID_MELRAVIA) a user may access to LX_TCS.TCS_USUARIO_MELRAVIA.
/// </summary>
public class TcsUsuarioMelraviaMap : IEntityTypeConfiguration<TcsUsuarioMelravia>
{
    public void Configure(EntityTypeBuilder<TcsUsuarioMelravia> builder)
    {
        builder.HasKey(e => e.IdUsuarioMelravia).HasName("XPK_TCS_USUARIO_MELRAVIA");

        builder.ToTable("TCS_USUARIO_MELRAVIA", "LX_TCS");

        // Separate indexes on each foreign key serve lookups from either side. There is no unique
        // index on the pair, so the same link can be stored twice.
        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdUsuarioMelravia)
            .HasColumnName("ID_USUARIO_MELRAVIA");
        builder.Property(e => e.IdMelravia)
            .HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario)
            .HasColumnName("ID_USUARIO");

        // On both principal entities the inverse collection is named TcsUsuarioGpecons, and that
        // name must match the navigation property on each of them.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.TcsUsuarioGpecons)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_MELRAVIA_77A9A1E9");

        // ClientSetNull only nulls IdUsuario on link rows EF is tracking when a user is deleted;
        // the database applies no cascade.
        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioGpecons)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_MELRAVIA_C14A7C23");
    }
}
