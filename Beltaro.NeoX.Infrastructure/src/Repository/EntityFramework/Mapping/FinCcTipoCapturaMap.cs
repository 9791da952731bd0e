/*
 * Maps the capture-type lookup entity onto LX_FIN.FIN_CC_TIPO_CAPTURA, giving Entity Framework
 * Core the key constraint name, the column names and the code and description limits.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcTipoCapturaMap : IEntityTypeConfiguration<FinCcTipoCaptura>
    {
        public void Configure(EntityTypeBuilder<FinCcTipoCaptura> builder)
        {
            builder.HasKey(e => e.IdCcTipoCaptura).HasName("XPK_FIN_CC_TIPO_CAPTURA");

            builder.ToTable("FIN_CC_TIPO_CAPTURA", "LX_FIN");

            // The id is assigned by the caller, because EF is told never to generate it.
            builder.Property(e => e.IdCcTipoCaptura)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_TIPO_CAPTURA");

            // Two-character, non-Unicode and required, so both a null and a Unicode-only text fall
            // outside what this column is declared to hold.
            builder.Property(e => e.CodCcTipoCaptura)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_CC_TIPO_CAPTURA");

            builder.Property(e => e.DescCcTipoCaptura)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_TIPO_CAPTURA");
        }
    }
}
