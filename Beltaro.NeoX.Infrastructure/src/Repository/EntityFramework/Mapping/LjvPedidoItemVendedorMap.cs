/*
 * Maps the LjvPedidoItemVendedor entity to table LJV_PEDIDO_ITEM_VENDEDOR in schema LX_LJV for
 * Entity Framework Core. Each row links a pedido item to a pedido vendedor, and both foreign keys
 * are indexed and tied to their principals with named constraints.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <inheritdoc />
public class LjvPedidoItemVendedorMap : IEntityTypeConfiguration<LjvPedidoItemVendedor>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<LjvPedidoItemVendedor> builder)
    {
        builder.HasKey(e => e.IdLjvPedidoItemVendedor).HasName("XPK_LJV_PEDIDO_ITEM_VENDEDOR");

        builder.ToTable("LJV_PEDIDO_ITEM_VENDEDOR", "LX_LJV");

        builder.HasIndex(e => e.IdPedidoItem, "IX_ID_PEDIDO_ITEM");

        builder.HasIndex(e => e.IdPedidoVendedor, "IX_ID_PEDIDO_VENDEDOR");

        // Unlike the other keys in these maps, this one has no ValueGeneratedNever, so EF key
        // conventions decide whether the database generates its value.
        builder.Property(e => e.IdLjvPedidoItemVendedor).HasColumnName("ID_LJV_PEDIDO_ITEM_VENDEDOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedidoItem).HasColumnName("ID_PEDIDO_ITEM");
        builder.Property(e => e.IdPedidoVendedor).HasColumnName("ID_PEDIDO_VENDEDOR");

        // ClientSetNull only nulls IdPedidoItem on tracked rows when the item is deleted, and the
        // database gets no cascade.
        builder.HasOne(d => d.IdPedidoItemNavigation).WithMany(p => p.LjvPedidoItemVendedors)
            .HasForeignKey(d => d.IdPedidoItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_VE_8C19C50B");

        // Has the same ClientSetNull rule as the item link, applied to IdPedidoVendedor.
        builder.HasOne(d => d.IdPedidoVendedorNavigation).WithMany(p => p.LjvPedidoItemVendedors)
            .HasForeignKey(d => d.IdPedidoVendedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_VE_F51C904D");
    }
}
