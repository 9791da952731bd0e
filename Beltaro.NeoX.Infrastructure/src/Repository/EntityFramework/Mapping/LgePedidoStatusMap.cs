using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the purchase order statuses (LgePedidoStatus) onto LX_LGE.LGE_PEDIDO_STATUS; LxStatusLgePedido tells which status of the domain a row stands for.
/// </summary>
public class LgePedidoStatusMap : IEntityTypeConfiguration<LgePedidoStatus>
{
    public void Configure(EntityTypeBuilder<LgePedidoStatus> builder)
    {
        builder.HasKey(e => e.IdPedidoStatus);

        builder.ToTable("LGE_PEDIDO_STATUS", "LX_LGE");

        builder.Property(e => e.IdPedidoStatus).HasColumnName("ID_PEDIDO_STATUS");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.DescPedidoStatus).IsRequired().IsUnicode(false).HasColumnName("DESC_PEDIDO_STATUS");
        builder.Property(e => e.LxStatusLgePedido).HasColumnName("LX_STATUS_LGE_PEDIDO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}
