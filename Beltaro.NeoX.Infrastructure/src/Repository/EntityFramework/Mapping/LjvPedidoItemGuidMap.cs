/*
 * Maps LjvPedidoItemGuid to LX_LJV.LJV_PEDIDO_ITEM_GUID. The caller must supply the ValorNovo key,
 * and a unique index with fill factor 80 rejects a second row that has the same ValorAntigo.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoItemGuidMap : IEntityTypeConfiguration<LjvPedidoItemGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoItemGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_PEDI__F75ACE388CBB5F43");

        builder.ToTable("LJV_PEDIDO_ITEM_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_PEDIDO_ITEM_GUID")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
