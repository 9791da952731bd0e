/*
 * Maps per-user preference entries, each a CODE plus free text, to TCS_USUARIO_PREFERENCIAS in
 * LX_TCS, and links each entry to one user.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioPreferenciaMap : IEntityTypeConfiguration<TcsUsuarioPreferencia>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioPreferencia> builder)
    {
        builder.HasKey(e => e.IdPreferencia).HasName("PK__TCS_USUA__B4B2C70BD2334C7E");

        builder.ToTable("TCS_USUARIO_PREFERENCIAS", "LX_TCS");

        builder.HasIndex(e => e.Code, "TCS_USUARIO_PREFERENCIAS_SEARCH_INDEX");

        builder.Property(e => e.IdPreferencia).HasColumnName("ID_PREFERENCIA");
        // HasMaxLength(50) with IsUnicode(false) gives a 50-character non-Unicode column, so
        // longer codes do not fit.
        builder.Property(e => e.Code).HasMaxLength(50).IsUnicode(false).HasColumnName("CODE");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        // No maximum length is set, so the preference text column is unbounded and non-Unicode.
        builder.Property(e => e.Preferencia).IsUnicode(false).HasColumnName("PREFERENCIA");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioPreferencia)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK__TCS_USUAR__ID_US__65759940");
    }
}
