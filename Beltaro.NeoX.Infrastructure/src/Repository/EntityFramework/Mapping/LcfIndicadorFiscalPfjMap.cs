/*
 * Maps the LcfIndicadorFiscalPfj entity to table LCF_INDICADOR_FISCAL_PFJ in schema LX_LCF. It
 * sets every column name, the primary key constraint name and two named indexes on IdPais, and EF
 * Core applies it when the model is built.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfIndicadorFiscalPfjMap : IEntityTypeConfiguration<LcfIndicadorFiscalPfj>
    {
        public void Configure(EntityTypeBuilder<LcfIndicadorFiscalPfj> builder)
        {
            builder.HasKey(e => e.IdIndicadorFiscalPfj)
                .HasName("XPK_LCF_INDICADOR_FISCAL_PFJ");

            builder.ToTable("LCF_INDICADOR_FISCAL_PFJ", "LX_LCF");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            builder.HasIndex(e => e.IdPais, "XIE_1_LCF_INDICADOR_FISCAL_PFJ");

            // ValueGeneratedNever means the application must set the key before insert, and EF
            // neither expects nor reads back a generated value.
            builder.Property(e => e.IdIndicadorFiscalPfj)
                .ValueGeneratedNever()
                .HasColumnName("ID_INDICADOR_FISCAL_PFJ");
            // IsUnicode(false) with length 60 gives a non-Unicode varchar(60) column, and
            // IsRequired makes it NOT NULL.
            builder.Property(e => e.DescIndicadorFiscalPfj)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_INDICADOR_FISCAL_PFJ");
            builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            // With no max length, this optional column maps to unbounded non-Unicode text.
            builder.Property(e => e.ObsIndicadorFiscalPfj)
                .IsUnicode(false)
                .HasColumnName("OBS_INDICADOR_FISCAL_PFJ");
        }
    }
}
