/*
 * Maps LjvAtendimentoEntregaGuid to table LX_LJV.LJV_ATENDIMENTO_ENTREGA_GUID, keyed on ValorNovo,
 * with ValorAntigo as a plain column. The shape is the same as the address GUID map.
 */
#pragma warning disable CS1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    using Beltaro.NeoX.Entity;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class LjvAtendimentoEntregaGuidMap : IEntityTypeConfiguration<LjvAtendimentoEntregaGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoEntregaGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_ATEN__F75ACE38E1133445");

            builder.ToTable("LJV_ATENDIMENTO_ENTREGA_GUID", "LX_LJV");

            // Since EF never generates ValorNovo, inserting two rows with the same value fails on
            // the primary key.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
