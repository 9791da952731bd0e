/*
 * Maps the order-log entity onto table LJV_PEDIDO_LOG in schema LX_LJV, with its own key
 * IdPedidoLog, a timestamp and a required description for each entry.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoLogMap : IEntityTypeConfiguration<LjvPedidoLog>
{
    public void Configure(EntityTypeBuilder<LjvPedidoLog> builder)
    {
        builder.HasKey(e => e.IdPedidoLog).HasName("XPK_LJV_PEDIDO_LOG");

        builder.ToTable("LJV_PEDIDO_LOG", "LX_LJV");

        builder.HasIndex(e => e.IdPedidoLog, "IX_ID_PEDIDO_LOG");

        builder.Property(e => e.IdPedidoLog).HasColumnName("ID_PEDIDO_LOG");
        builder.Property(e => e.DataHora)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA");
        builder.Property(e => e.Descricao)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
        // IdPedido is only a plain column here; this configuration declares no foreign key or
        // navigation to the order.
        builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
    }
}
