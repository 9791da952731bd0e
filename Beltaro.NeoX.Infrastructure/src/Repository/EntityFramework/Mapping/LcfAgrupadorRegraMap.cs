/*
 * Configures how EF Core maps LcfAgrupadorRegra to LX_LCF.LCF_AGRUPADOR_REGRA: its key, two
 * indexes, column names and string limits, with no relationships set in this map.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfAgrupadorRegraMap : IEntityTypeConfiguration<LcfAgrupadorRegra>
{
    public void Configure(EntityTypeBuilder<LcfAgrupadorRegra> builder)
    {
        builder.HasKey(e => e.IdAgrupadorRegra).HasName("XPK_LCF_AGRUPADOR_REGRA");

        builder.ToTable("LCF_AGRUPADOR_REGRA", "LX_LCF");

        builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

        // This composite index leads with IdPais and then CodAgrupadorRegra. It is not marked
        // IsUnique, so the model creates it as a plain index and accepts duplicate pairs.
        builder.HasIndex(e => new { e.IdPais, e.CodAgrupadorRegra }, "XAK1_LCF_AGRUPADOR_REGRA");

        builder.Property(e => e.IdAgrupadorRegra).HasColumnName("ID_AGRUPADOR_REGRA");
        builder.Property(e => e.CodAgrupadorRegra)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_AGRUPADOR_REGRA");
        builder.Property(e => e.DescAgrupadorRegra)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_AGRUPADOR_REGRA");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaPadraoBeltaro).HasColumnName("INDICA_PADRAO_BELTARO");
        builder.Property(e => e.LxTipoAgrupadorRegra).HasColumnName("LX_TIPO_AGRUPADOR_REGRA");
        // With no HasMaxLength, this non-Unicode column maps to varchar(max) on SQL Server, unlike
        // the bounded code and description columns.
        builder.Property(e => e.ObsAgrupadorRegra)
            .IsUnicode(false)
            .HasColumnName("OBS_AGRUPADOR_REGRA");
    }
}
