/*
 * Maps a user's favourite menu entries to LX_TCS.TCS_USUARIO_FAVORITO and ties each row to its
 * owning TcsUsuario through IdUsuario. Each favourite is exposed on the user as the
 * TcsUsuarioFavoritos collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioFavoritoMap : IEntityTypeConfiguration<TcsUsuarioFavorito>
{
    public void Configure(EntityTypeBuilder<TcsUsuarioFavorito> builder)
    {
        builder.HasKey(e => e.IdTcsUsuarioFavorito).HasName("XPK_TCS_USUARIO_FAVORITO");

        builder.ToTable("TCS_USUARIO_FAVORITO", "LX_TCS");

        // A plain lookup index for loading one user's favourites. The unique index below also
        // starts with IdUsuario.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        // A user can hold only one favourite for a given module, transaction and menu entry. For
        // example, user 7 with (3, 12, 40) twice is rejected by the database.
        builder.HasIndex(e => new { e.IdUsuario, e.IdModulo, e.IdTransacao, e.IdModuloMenu }, "XAK1_TCS_USUARIO_FAVORITO")
            .IsUnique();

        builder.Property(e => e.IdTcsUsuarioFavorito)
            .HasColumnName("ID_TCS_USUARIO_FAVORITO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdModulo)
            .HasColumnName("ID_MODULO");
        builder.Property(e => e.IdModuloMenu)
            .HasColumnName("ID_MODULO_MENU");
        builder.Property(e => e.IdTransacao)
            .HasColumnName("ID_TRANSACAO");
        builder.Property(e => e.IdUsuario)
            .HasColumnName("ID_USUARIO");
        builder.Property(e => e.OrdemNavegacao)
            .HasColumnName("ORDEM_NAVEGACAO");

        // ClientSetNull means that deleting a user makes EF null IdUsuario only on favourites it
        // is tracking; the database itself is given no cascade action.
        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioFavoritos)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TCS_USUARIO_FAVORI_443A2096");
    }
}
