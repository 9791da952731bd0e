/*
 * Maps LjvPedidoPgtoGuid onto LX_LJV.LJV_PEDIDO_PGTO_GUID as a keyless type with two columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoPgtoGuidMap : IEntityTypeConfiguration<LjvPedidoPgtoGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoPgtoGuid> builder)
    {
        // Without a key, EF can read these rows through queries but does not track them, so
        // SaveChanges cannot insert, update or delete them.
        builder.HasNoKey();

        builder.ToTable("LJV_PEDIDO_PGTO_GUID", "LX_LJV");

        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        builder.Property(e => e.ValorNovo)
            .HasColumnName("VALOR_NOVO");
    }
}
