/*
 * Maps the LjvAtendimentoEntregaTransportadoraGuid entity for Entity Framework Core to table
 * LJV_ATENDIMENTO_ENTREGA_TRANSPORTADORA_GUID in schema LX_LJV, keyed on VALOR_NOVO and holding a
 * VALOR_ANTIGO column.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoEntregaTransportadoraGuidMap : IEntityTypeConfiguration<LjvAtendimentoEntregaTransportadoraGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoEntregaTransportadoraGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_ATEN__F75ACE38649AD009");

            builder.ToTable("LJV_ATENDIMENTO_ENTREGA_TRANSPORTADORA_GUID", "LX_LJV");

            // EF Core never generates this key, so each new row must have ValorNovo set before it
            // is saved.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            // This mapping adds no index on ValorAntigo, so nothing here makes it unique.
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
