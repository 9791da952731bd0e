/*
 * Maps the installment-type lookup entity onto LX_FIN.FIN_CC_TIPO_PARCELAMENTO for Entity
 * Framework Core, with a named primary key and length-limited non-Unicode columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcTipoParcelamentoMap : IEntityTypeConfiguration<FinCcTipoParcelamento>
    {
        public void Configure(EntityTypeBuilder<FinCcTipoParcelamento> builder)
        {
            builder.HasKey(e => e.IdCcTipoParcelamento).HasName("XPK_FIN_CC_TIPO_PARCELAMENTO");

            builder.ToTable("FIN_CC_TIPO_PARCELAMENTO", "LX_FIN");

            // With ValueGeneratedNever, inserting two rows with the same unset id makes both carry
            // the same default key, so callers set ids explicitly.
            builder.Property(e => e.IdCcTipoParcelamento)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_TIPO_PARCELAMENTO");

            builder.Property(e => e.CodCcTipoParcelamento)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_CC_TIPO_PARCELAMENTO");

            // Up to 60 non-Unicode characters, and required, so it maps to a NOT NULL column.
            builder.Property(e => e.DescCcTipoParcelamento)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_TIPO_PARCELAMENTO");
        }
    }
}
