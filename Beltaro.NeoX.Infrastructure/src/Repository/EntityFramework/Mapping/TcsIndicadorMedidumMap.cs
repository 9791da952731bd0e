/*
 * Maps the indicator-measure entity onto LX_TCS.TCS_INDICADOR_MEDIDA for EF Core. Each row is
 * keyed by IdIndicadorMedida and has a required code and a required description.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsIndicadorMedidumMap : IEntityTypeConfiguration<TcsIndicadorMedidum>
{
    public void Configure(EntityTypeBuilder<TcsIndicadorMedidum> builder)
    {
        builder.HasKey(e => e.IdIndicadorMedida).HasName("XPK_TCS_INDICADOR_MEDIDA");

        builder.ToTable("TCS_INDICADOR_MEDIDA", "LX_TCS");

        builder.Property(e => e.IdIndicadorMedida).HasColumnName("ID_INDICADOR_MEDIDA");
        // The code is a required char(20), so values shorter than 20 characters come back padded
        // with trailing spaces.
        builder.Property(e => e.CodIndicadorMedida)
            .IsRequired()
            .IsFixedLength()
            .IsUnicode(false)
            .HasMaxLength(20)
            .HasColumnName("COD_INDICADOR_MEDIDA");
        builder.Property(e => e.DescIndicadorMedida)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(60)
            .HasColumnName("DESC_INDICADOR_MEDIDA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}
