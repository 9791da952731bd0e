/*
 * Tells EF Core how the LcfCodigoBeneficioFiscal entity maps onto table
 * LX_LCF.LCF_CODIGO_BENEFICIO_FISCAL: its key, column names, lengths and one lookup index.
 * Configure runs when the model is built, and each call only records metadata, so the order of the
 * calls does not matter.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfCodigoBeneficioFiscalMap : IEntityTypeConfiguration<LcfCodigoBeneficioFiscal>
    {
        public void Configure(EntityTypeBuilder<LcfCodigoBeneficioFiscal> builder)
        {
            builder.HasKey(e => e.IdCodigoBeneficioFiscal).HasName("PK_LX_LCF.LCF_CODIGO_BENEFICIO_FISCAL");

            builder.ToTable("LCF_CODIGO_BENEFICIO_FISCAL", "LX_LCF");

            // This index is not unique, so several rows may share a code. Fill factor 80 is a SQL
            // Server setting that leaves about a fifth of each index page free.
            builder.HasIndex(e => e.CodBeneficioFiscal, "XAK1_LCF_CODIGO_BENEFICIO_FISCAL")
                .HasFillFactor(80);

            // The database never generates this key, so callers must set IdCodigoBeneficioFiscal
            // before inserting.
            builder.Property(e => e.IdCodigoBeneficioFiscal)
                .ValueGeneratedNever()
                .HasColumnName("ID_CODIGO_BENEFICIO_FISCAL");
            builder.Property(e => e.CodBeneficioFiscal)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_BENEFICIO_FISCAL");
            builder.Property(e => e.DataFinal)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FINAL");
            builder.Property(e => e.DataInicio)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO");
            builder.Property(e => e.DescBeneficioFiscal)
                .IsRequired()
                .HasMaxLength(350)
                .IsUnicode(false)
                .HasColumnName("DESC_BENEFICIO_FISCAL");
            builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        }
    }
}
