/*
 * Maps per-user column access rules to TCS_USUARIO_REGRA_COLUNA in LX_TCS. Each row names a
 * transaction column in TRANSACAO_COLUNA and ties it to one user through an indexed IdUsuario, so
 * one user's rules can be looked up quickly.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioRegraColunaMap : IEntityTypeConfiguration<TcsUsuarioRegraColuna>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioRegraColuna> builder)
    {
        builder.HasKey(e => e.IdUsuarioRegraColuna).HasName("XPK_TCS_USUARIO_REGRA_COLUNA");

        builder.ToTable("TCS_USUARIO_REGRA_COLUNA", "LX_TCS");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdUsuarioRegraColuna).HasColumnName("ID_USUARIO_REGRA_COLUNA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LxRegraAcessoColuna).HasColumnName("LX_REGRA_ACESSO_COLUNA");
        builder.Property(e => e.RegraTransacao).HasMaxLength(60).IsUnicode(false).HasColumnName("REGRA_TRANSACAO");
        // IsRequired makes TRANSACAO_COLUNA NOT NULL, and it holds up to 250 non-Unicode
        // characters.
        builder.Property(e => e.TransacaoColuna).IsRequired().HasMaxLength(250).IsUnicode(false).HasColumnName("TRANSACAO_COLUNA");

        // No OnDelete is given, so EF's default applies: cascade if IdUsuario is non-nullable,
        // client-side set-null if it is nullable.
        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioRegraColunas)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_TCS_USUARIO_REGRA__9DF6873A");
    }
}
