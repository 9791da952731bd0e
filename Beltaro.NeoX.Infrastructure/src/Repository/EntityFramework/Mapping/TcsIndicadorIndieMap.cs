/*
 * Maps the indicator-index entity onto LX_TCS.TCS_INDICADOR_INDICE for EF Core. Each row belongs
 * to one indicator measure through IdIndicadorMedida. It carries a fixed-width code, a required
 * description, a lower and an upper numeric limit, and an RGB value with a database default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsIndicadorIndieMap : IEntityTypeConfiguration<TcsIndicadorIndie>
{
    public void Configure(EntityTypeBuilder<TcsIndicadorIndie> builder)
    {
        builder.HasKey(e => e.IdIndiceMedida).HasName("XPK_TCS_INDICADOR_INDICE");

        builder.ToTable("TCS_INDICADOR_INDICE", "LX_TCS");

        builder.HasIndex(e => e.IdIndicadorMedida, "IX_ID_INDICADOR_MEDIDA");

        builder.Property(e => e.IdIndiceMedida).HasColumnName("ID_INDICE_MEDIDA");
        // IsFixedLength with length 20 gives char(20), so shorter codes are padded with spaces:
        // "A1" is stored as "A1" followed by 18 spaces.
        builder.Property(e => e.CodIndiceMedida)
            .IsFixedLength()
            .IsUnicode(false)
            .HasMaxLength(20)
            .HasColumnName("COD_INDICE_MEDIDA");
        builder.Property(e => e.DescIndiceMedida)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(60)
            .HasColumnName("DESC_INDICE_MEDIDA");
        builder.Property(e => e.IdIndicadorMedida).HasColumnName("ID_INDICADOR_MEDIDA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaMedidaAlvo).HasColumnName("INDICA_MEDIDA_ALVO");
        // numeric(20, 5) keeps five decimal places and 15 integer digits, so 1234.5 is stored as
        // 1234.50000; the upper limit below uses the same type.
        builder.Property(e => e.LimiteInferior)
            .HasColumnType("numeric(20, 5)")
            .HasColumnName("LIMITE_INFERIOR");
        builder.Property(e => e.LimiteSuperior)
            .HasColumnType("numeric(20, 5)")
            .HasColumnName("LIMITE_SUPERIOR");
        // The database supplies 0 when EF Core omits the column on insert, which it does when the
        // property still holds its CLR default.
        builder.Property(e => e.Rgb)
            .HasDefaultValueSql("((0))")
            .HasColumnName("RGB");

        // The inverse collection on the measure side is named TcsIndicadorIndice, and mappings
        // that query through it must use that name.
        builder
            .HasOne(d => d.IdIndicadorMedidaNavigation)
            .WithMany(p => p.TcsIndicadorIndice)
            .HasForeignKey(d => d.IdIndicadorMedida)
            .HasConstraintName("FK_TCS_INDICADOR_INDI_32627B66");
    }
}
