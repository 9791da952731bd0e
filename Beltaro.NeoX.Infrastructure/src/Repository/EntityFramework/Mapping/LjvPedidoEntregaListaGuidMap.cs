/*
 * Maps LjvPedidoEntregaListaGuid onto LJV_PEDIDO_ENTREGA_LISTA_GUID in schema LX_LJV. The new
 * value is the key and the old value is a plain column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class LjvPedidoEntregaListaGuidMap : IEntityTypeConfiguration<LjvPedidoEntregaListaGuid>
{
    public void Configure(EntityTypeBuilder<LjvPedidoEntregaListaGuid> builder)
    {
        // Because ValorNovo is the key, each new value can appear in one row only, while
        // ValorAntigo may repeat. Generation is turned off below, so the application must supply
        // ValorNovo.
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_PEDI__F75ACE38A66C6716");

        builder.ToTable("LJV_PEDIDO_ENTREGA_LISTA_GUID", "LX_LJV");

        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<LjvPedidoEntregaListaGuid> builder);
}
