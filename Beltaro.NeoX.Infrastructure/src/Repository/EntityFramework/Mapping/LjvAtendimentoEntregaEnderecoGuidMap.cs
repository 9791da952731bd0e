/*
 * Maps LjvAtendimentoEntregaEnderecoGuid to table LX_LJV.LJV_ATENDIMENTO_ENTREGA_ENDERECO_GUID,
 * storing pairs of ValorNovo and ValorAntigo with ValorNovo as the primary key, so each ValorNovo
 * can appear once.
 */
#pragma warning disable CS1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    using Beltaro.NeoX.Entity;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class LjvAtendimentoEntregaEnderecoGuidMap : IEntityTypeConfiguration<LjvAtendimentoEntregaEnderecoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoEntregaEnderecoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_ATEN__F75ACE38046E39DE");

            builder.ToTable("LJV_ATENDIMENTO_ENTREGA_ENDERECO_GUID", "LX_LJV");

            // ValueGeneratedNever means EF creates no key, so callers must set ValorNovo before
            // adding a row.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
