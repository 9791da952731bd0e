/*
 * Maps LjvAtendimentoPgtoGuid to table LJV_ATENDIMENTO_PGTO_GUID in schema LX_LJV, keyed on
 * ValorNovo, with ValorAntigo held unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvAtendimentoPgtoGuidMap : IEntityTypeConfiguration<LjvAtendimentoPgtoGuid>
{
    public void Configure(EntityTypeBuilder<LjvAtendimentoPgtoGuid> builder)
    {
        builder.HasKey(e => e.ValorNovo).HasName("PK__LJV_ATEN__F75ACE38C7AD80CF");

        builder.ToTable("LJV_ATENDIMENTO_PGTO_GUID", "LX_LJV");

        // The unique index allows each ValorAntigo on only one row; fill factor 80 leaves about
        // 20% of each index page free.
        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_PGTO_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // ValueGeneratedNever means EF never creates ValorNovo, so every insert must supply it.
        builder.Property(e => e.ValorNovo)
            .ValueGeneratedNever()
            .HasColumnName("VALOR_NOVO");
        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
