/*
 * Maps LjvPedidoPgtoRateioGuid onto LX_LJV.LJV_PEDIDO_PGTO_RATEIO_GUID. The table is keyed on
 * ValorNovo, and ValorAntigo is a plain column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoPgtoRateioGuidMap : IEntityTypeConfiguration<LjvPedidoPgtoRateioGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoPgtoRateioGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_PEDI__B4D9FFF084044AE5");

        builder.ToTable("LJV_PEDIDO_PGTO_RATEIO_GUID", "LX_LJV");

        // ValorNovo is the key and the database never generates it, so each row needs a distinct
        // value supplied by the application.
        builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
