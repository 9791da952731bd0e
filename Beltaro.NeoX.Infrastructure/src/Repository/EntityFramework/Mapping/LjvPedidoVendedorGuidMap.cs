/*
 * Maps LjvPedidoVendedorGuid onto LX_LJV.LJV_PEDIDO_VENDEDOR_GUID. The table is keyed on ValorNovo
 * and has a unique index on ValorAntigo, so each value in either column appears in at most one
 * row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoVendedorGuidMap : IEntityTypeConfiguration<LjvPedidoVendedorGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoVendedorGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_PEDI__F75ACE38A1965FD4");

        builder.ToTable("LJV_PEDIDO_VENDEDOR_GUID", "LX_LJV");

        // The uniqueness rule rejects a second row with the same ValorAntigo. A fill factor of 80
        // leaves about 20% of each index leaf page free when the index is built or rebuilt.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_PEDIDO_VENDEDOR_GUID")
                .IsUnique()
                .HasFillFactor(80);

        builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
