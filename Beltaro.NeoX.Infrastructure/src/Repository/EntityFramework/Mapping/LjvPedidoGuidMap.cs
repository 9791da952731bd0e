/*
 * Maps LjvPedidoGuid to LX_LJV.LJV_PEDIDO_GUID. The key is ValorNovo, which the caller must set
 * because it is never generated, and a unique index with fill factor 80 allows each ValorAntigo in
 * only one row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoGuidMap : IEntityTypeConfiguration<LjvPedidoGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_PEDI__F75ACE387A3E8FC7");

        builder.ToTable("LJV_PEDIDO_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_PEDIDO_GUID")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
