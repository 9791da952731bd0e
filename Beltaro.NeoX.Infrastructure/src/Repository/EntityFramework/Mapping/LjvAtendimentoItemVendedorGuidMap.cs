/*
 * Maps LjvAtendimentoItemVendedorGuid to LX_LJV.LJV_ATENDIMENTO_ITEM_VENDEDOR_GUID, a two-column
 * table keyed on ValorNovo that also holds ValorAntigo.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvAtendimentoItemVendedorGuidMap : IEntityTypeConfiguration<LjvAtendimentoItemVendedorGuid>
{
    public void Configure(EntityTypeBuilder<LjvAtendimentoItemVendedorGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ATEN__F75ACE38F0F386B3");

        builder.ToTable("LJV_ATENDIMENTO_ITEM_VENDEDOR_GUID", "LX_LJV");

        // ValueGeneratedNever means the code must set ValorNovo before inserting, because neither
        // EF nor the database generates it.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
