/*
 * Maps the LjvPedidoItemMov entity to table LJV_PEDIDO_ITEM_MOV in schema LX_LJV for Entity
 * Framework Core. Configure sets the key, the explicit column names, a named index on each of the
 * three foreign-key columns, and three relationships with named constraints, so the model follows
 * the given schema names rather than EF conventions.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <inheritdoc />
public class LjvPedidoItemMovMap : IEntityTypeConfiguration<LjvPedidoItemMov>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<LjvPedidoItemMov> builder)
    {
        builder.HasKey(e => e.IdPedidoItemMov).HasName("XPK_LJV_PEDIDO_ITEM_MOV");

        builder.ToTable("LJV_PEDIDO_ITEM_MOV", "LX_LJV");

        builder.HasIndex(e => e.IdAtendimentoItem, "IX_ID_ATENDIMENTO_ITEM");

        builder.HasIndex(e => e.IdPedidoItem, "IX_ID_PEDIDO_ITEM");

        builder.HasIndex(e => e.IdPedidoItemEntrega, "IX_ID_PEDIDO_ITEM_ENTREGA");

        // ValueGeneratedNever makes EF send the key held on the entity at insert, so callers must
        // assign a unique ID before saving.
        builder.Property(e => e.IdPedidoItemMov)
            .ValueGeneratedNever()
            .HasColumnName("ID_PEDIDO_ITEM_MOV");
        builder.Property(e => e.IdAtendimentoItem).HasColumnName("ID_ATENDIMENTO_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPedidoItem).HasColumnName("ID_PEDIDO_ITEM");
        builder.Property(e => e.IdPedidoItemEntrega).HasColumnName("ID_PEDIDO_ITEM_ENTREGA");
        // Five digits with three after the point leave two before it, so the largest quantity that
        // fits is 99.999.
        builder.Property(e => e.QtdeMov)
            .HasColumnType("numeric(5, 3)")
            .HasColumnName("QTDE_MOV");

        builder.HasOne(d => d.IdAtendimentoItemNavigation).WithMany(p => p.LjvPedidoItemMovs)
            .HasForeignKey(d => d.IdAtendimentoItem)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_MO_5B66901D");

        // With ClientSetNull, deleting a tracked pedido item makes EF null IdPedidoItem on tracked
        // movements, and no cascade is set in the database.
        builder.HasOne(d => d.IdPedidoItemNavigation).WithMany(p => p.LjvPedidoItemMovIdPedidoItemNavigations)
            .HasForeignKey(d => d.IdPedidoItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_MO_C0A1B949");

        // This relationship has its own inverse collection, separate from the IdPedidoItem one, so
        // the two foreign keys stay two relationships.
        builder.HasOne(d => d.IdPedidoItemEntregaNavigation).WithMany(p => p.LjvPedidoItemMovIdPedidoItemEntregaNavigations)
            .HasForeignKey(d => d.IdPedidoItemEntrega)
            .HasConstraintName("FK_LJV_PEDIDO_ITEM_MO_7FA9E0FC");
    }
}
