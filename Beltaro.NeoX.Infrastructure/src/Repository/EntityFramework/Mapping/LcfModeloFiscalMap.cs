/*
 * Maps LcfModeloFiscal to LCF_MODELO_FISCAL in LX_LCF. The key is assigned by the application, and
 * a unique index makes each two-character code unique within a country.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfModeloFiscalMap : IEntityTypeConfiguration<LcfModeloFiscal>
    {
        public void Configure(EntityTypeBuilder<LcfModeloFiscal> builder)
        {
            builder.HasKey(e => e.IdModeloFiscal)
                .HasName("XPK_LCF_MODELO_FISCAL");

            builder.ToTable("LCF_MODELO_FISCAL", "LX_LCF");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            // The pair must be unique. Code "AB" may exist once for country 1 and once for country
            // 2, but a second "AB" for country 1 is rejected by the database.
            builder.HasIndex(e => new { e.IdPais, e.CodModeloFiscal }, "XAK1_LCF_MODELO_FISCAL")
                .IsUnique();

            builder.HasIndex(e => e.IdPais, "XIE_1_LCF_MODELO_FISCAL");

            // The application supplies this key, since EF is told no value is generated.
            builder.Property(e => e.IdModeloFiscal)
                .ValueGeneratedNever()
                .HasColumnName("ID_MODELO_FISCAL");
            // A required code of at most 2 non-Unicode characters.
            builder.Property(e => e.CodModeloFiscal)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_MODELO_FISCAL");
            builder.Property(e => e.DescModeloFiscal)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("DESC_MODELO_FISCAL");
            builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
            // Optional, up to 10 non-Unicode characters.
            builder.Property(e => e.Notacao)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("NOTACAO");
        }
    }
}
