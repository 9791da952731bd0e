/*
 * Maps LjvPedidoEntregaGuid onto LJV_PEDIDO_ENTREGA_GUID as a keyless entity that pairs an old
 * value with a new one.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class LjvPedidoEntregaGuidMap : IEntityTypeConfiguration<LjvPedidoEntregaGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoEntregaGuid> builder)
    {
        // Without a key, EF Core can query these rows but does not track them, so SaveChanges
        // cannot insert, update or delete them.
        builder.HasNoKey();

        builder.ToTable("LJV_PEDIDO_ENTREGA_GUID", "LX_LJV");

        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        builder.Property(e => e.ValorNovo).HasColumnName("VALOR_NOVO");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<LjvPedidoEntregaGuid> builder);
}
