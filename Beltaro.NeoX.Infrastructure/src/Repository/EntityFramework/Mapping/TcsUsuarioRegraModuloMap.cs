/*
 * Maps per-user module access rules to TCS_USUARIO_REGRA_MODULO in LX_TCS, one surrogate-keyed row
 * per rule, each linked to one user through an indexed IdUsuario.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioRegraModuloMap : IEntityTypeConfiguration<TcsUsuarioRegraModulo>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioRegraModulo> builder)
    {
        builder.HasKey(e => e.IdUsuarioRegraModulo).HasName("XPK_TCS_USUARIO_REGRA_MODULO");

        builder.ToTable("TCS_USUARIO_REGRA_MODULO", "LX_TCS");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdUsuarioRegraModulo).HasColumnName("ID_USUARIO_REGRA_MODULO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdModulo).HasColumnName("ID_MODULO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LxRegraAcessoModulo).HasColumnName("LX_REGRA_ACESSO_MODULO");
        // REGRA_TRANSACAO is capped at 60 non-Unicode characters, the same as the matching column
        // in the column and transaction rule tables.
        builder.Property(e => e.RegraTransacao).HasMaxLength(60).IsUnicode(false).HasColumnName("REGRA_TRANSACAO");

        // Without OnDelete, deleting a user follows EF's default for this foreign key's
        // nullability.
        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioRegraModulos)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_TCS_USUARIO_REGRA__6A4E0774");
    }
}
