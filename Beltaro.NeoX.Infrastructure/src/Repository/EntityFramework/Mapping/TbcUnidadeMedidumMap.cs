/*
 * Maps measurement units to LX_TBC.TBC_UNIDADE_MEDIDA for Entity Framework Core. A unit may point
 * to another unit through IdUnidadeDerivada, and this self-reference gives each unit that
 * navigation and also the list of units pointing back to it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcUnidadeMedidumMap
    : IEntityTypeConfiguration<TbcUnidadeMedida>
{
        public void Configure(EntityTypeBuilder<TbcUnidadeMedida> builder)
        {
            builder.HasKey(e => e.IdUnidadeMedida).HasName("XPK_TBC_UNIDADE_MEDIDA");

            builder.ToTable("TBC_UNIDADE_MEDIDA", "LX_TBC");

            builder.HasIndex(e => e.IdUnidadeDerivada, "IX_ID_UNIDADE_DERIVADA");

            // Symbols are unique per IdBeltaro, not globally.
            builder.HasIndex(e => new { e.IdBeltaro, e.SimboloUnidade }, "XAK1_TBC_UNIDADE_MEDIDA")
                .IsUnique();

            // Supports lookups of derived units within one IdBeltaro.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdUnidadeDerivada }, "XIE_1_TBC_UNIDADE_MEDIDA");

            builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdUnidadeDerivada).HasColumnName("ID_UNIDADE_DERIVADA");
            builder.Property(e => e.IndicaPadrao).HasColumnName("INDICA_PADRAO");
            builder.Property(e => e.LxGrandezaUnidade).HasColumnName("LX_GRANDEZA_UNIDADE");
            // IsUnicode(false) gives a non-Unicode column type, so characters outside its code
            // page cannot be kept as typed.
            builder.Property(e => e.NomeUnidade)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_UNIDADE");
            builder.Property(e => e.NomeUnidadePlural)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_UNIDADE_PLURAL");
            // Fixed length, so a symbol such as kg is stored padded with trailing spaces to six
            // characters.
            builder.Property(e => e.SimboloUnidade)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("SIMBOLO_UNIDADE");

            // The target of IdUnidadeDerivada is another row of this same table, and
            // InverseIdUnidadeDerivadaNavigation on that unit lists the units that refer to it.
            builder.HasOne(d => d.IdUnidadeDerivadaNavigation).WithMany(p => p.InverseIdUnidadeDerivadaNavigation)
                .HasForeignKey(d => d.IdUnidadeDerivada)
                .HasConstraintName("FK_TBC_UNIDADE_MEDIDA_35BDEA66");
        }
}
