/*
 * Maps LjvPedidoItemCustomizado to LX_LJV.LJV_PEDIDO_ITEM_CUSTOMIZADO. Each row links a pedido
 * item, a variante and a variante definition, and holds a short non-Unicode ValorVariante of up to
 * 70 characters. The caller must supply the key, because it is never generated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoItemCustomizadoMap : IEntityTypeConfiguration<LjvPedidoItemCustomizado>
{
    public void Configure(EntityTypeBuilder<LjvPedidoItemCustomizado> builder)
    {
        builder.HasKey(e => e.IdPedidoItemCustomizado).HasName("XPK_LJV_PEDIDO_ITEM_CUSTOMIZADO");

        builder.ToTable("LJV_PEDIDO_ITEM_CUSTOMIZADO", "LX_LJV");

        // Each of the three foreign-key columns gets its own non-unique index, so lookups and
        // joins from any parent table can seek instead of scan.
        builder.HasIndex(e => e.IdPedidoItem, "IX_ID_PEDIDO_ITEM");

        builder.HasIndex(e => e.IdVariante, "IX_ID_VARIANTE");

        builder.HasIndex(e => e.IdVarianteDefinicao, "IX_ID_VARIANTE_DEFINICAO");

        builder.Property(e => e.IdPedidoItemCustomizado)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO_ITEM_CUSTOMIZADO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedidoItem).HasColumnName("ID_PEDIDO_ITEM");
        builder.Property(e => e.IdVariante).HasColumnName("ID_VARIANTE");
        builder.Property(e => e.IdVarianteDefinicao).HasColumnName("ID_VARIANTE_DEFINICAO");
        builder.Property(e => e.ValorVariante)
            .HasMaxLength(70)
            .IsUnicode(false)
            .HasColumnName("VALOR_VARIANTE");

        // All three relationships use ClientSetNull. Deleting a parent nulls the foreign key only
        // on tracked dependents, and the database blocks the delete while untracked rows still
        // refer to it.
        builder.HasOne(d => d.IdPedidoItemNavigation).WithMany(p => p.LjvPedidoItemCustomizados)
            .HasForeignKey(d => d.IdPedidoItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_CU_0185E8C6");

        builder.HasOne(d => d.IdVarianteNavigation).WithMany(p => p.LjvPedidoItemCustomizados)
            .HasForeignKey(d => d.IdVariante)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_CU_9C0BEEE2");

        builder.HasOne(d => d.IdVarianteDefinicaoNavigation).WithMany(p => p.LjvPedidoItemCustomizados)
            .HasForeignKey(d => d.IdVarianteDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_CU_E71C16C7");
    }
}
