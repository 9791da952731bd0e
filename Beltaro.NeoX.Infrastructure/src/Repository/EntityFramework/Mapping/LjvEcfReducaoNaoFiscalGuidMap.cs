/*
 * Maps LjvEcfReducaoNaoFiscalGuid to LX_LJV.LJV_ECF_REDUCAO_NAO_FISCAL_GUID as a one-to-one
 * pairing. ValorNovo is the primary key and ValorAntigo has a unique index, so each value appears
 * at most once in its column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfReducaoNaoFiscalGuidMap : IEntityTypeConfiguration<LjvEcfReducaoNaoFiscalGuid>
{
    public void Configure(EntityTypeBuilder<LjvEcfReducaoNaoFiscalGuid> builder)
    {
        builder
            .HasKey(e => e.ValorNovo)
            .HasName("PK__LJV_ECF___F75ACE381762777D");

        builder.ToTable("LJV_ECF_REDUCAO_NAO_FISCAL_GUID", "LX_LJV");

        builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ECF_REDUCAO_NAO_FISCAL_GUID")
            .IsUnique()
            .HasFillFactor(80);

        // The caller must set ValorNovo before insert, because EF Core will not expect the
        // database to generate it.
        builder.Property(e => e.ValorNovo)
            .HasColumnName("VALOR_NOVO")
            .ValueGeneratedNever();

        builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
    }
}
