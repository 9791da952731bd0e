/*
 * Maps guest-list entries to table LJV_PEDIDO_LISTA_CONVIDADO in schema LX_LJV for Entity
 * Framework Core. Each entry belongs to one pedido through IdPedido and stores the name, email and
 * optional phone of a guest, plus a flag read from INDICA_CONVITE_ENVIADO.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <inheritdoc />
public class LjvPedidoListaConvidadoMap : IEntityTypeConfiguration<LjvPedidoListaConvidado>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<LjvPedidoListaConvidado> builder)
    {
        builder.HasKey(e => e.IdListaConvidado).HasName("XPK_LJV_PEDIDO_LISTA_CONVIDADO");

        builder.ToTable("LJV_PEDIDO_LISTA_CONVIDADO", "LX_LJV");

        builder.HasIndex(e => e.IdPedido, "IX_ID_PEDIDO");

        // The key is never generated by the store, so the entry's ID must be set before it is
        // inserted.
        builder.Property(e => e.IdListaConvidado)
            .ValueGeneratedNever()
            .HasColumnName("ID_LISTA_CONVIDADO");
        // Email and Nome are required, which makes their columns NOT NULL, and they are
        // non-Unicode with at most 60 characters.
        builder.Property(e => e.Email)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("EMAIL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
        builder.Property(e => e.IndicaConviteEnviado).HasColumnName("INDICA_CONVITE_ENVIADO");
        builder.Property(e => e.Nome)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME");
        // Telefone has no IsRequired, so it may stay empty, and it is capped at 15 non-Unicode
        // characters.
        builder.Property(e => e.Telefone)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("TELEFONE");

        // With ClientSetNull, deleting a tracked pedido nulls IdPedido on its tracked guests, but
        // the database does not cascade the delete.
        builder.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.LjvPedidoListaConvidados)
            .HasForeignKey(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_LISTA_C_04B360E6");
    }
}
