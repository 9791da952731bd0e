/*
 * Maps per-user transaction access rules to TCS_USUARIO_REGRA_TRANSACAO in LX_TCS. The layout
 * mirrors the module rule table, with ID_TRANSACAO in place of ID_MODULO, and every row belongs to
 * one user.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioRegraTransacaoMap : IEntityTypeConfiguration<TcsUsuarioRegraTransacao>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TcsUsuarioRegraTransacao> builder)
    {
        builder.HasKey(e => e.IdUsuarioRegraTransacao).HasName("XPK_TCS_USUARIO_REGRA_TRANSACAO");

        builder.ToTable("TCS_USUARIO_REGRA_TRANSACAO", "LX_TCS");

        // The index on ID_USUARIO supports loading all of one user's transaction rules.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdUsuarioRegraTransacao).HasColumnName("ID_USUARIO_REGRA_TRANSACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LxRegraAcessoTransacao).HasColumnName("LX_REGRA_ACESSO_TRANSACAO");
        builder.Property(e => e.RegraTransacao).HasMaxLength(60).IsUnicode(false).HasColumnName("REGRA_TRANSACAO");

        // The default delete behaviour applies: cascade when IdUsuario is required, client-side
        // set-null when it is optional.
        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.TcsUsuarioRegraTransacaos)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_TCS_USUARIO_REGRA__A3FD3950");
    }
}
