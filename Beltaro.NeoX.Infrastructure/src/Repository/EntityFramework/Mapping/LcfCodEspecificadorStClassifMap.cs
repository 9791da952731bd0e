/*
 * Maps LcfCodEspecificadorStClassif to table LX_LCF.LCF_COD_ESPECIFICADOR_ST_CLASSIF, linking each
 * row to one CEST record and one fiscal classification, and indexes those two links both
 * separately and together.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfCodEspecificadorStClassifMap : IEntityTypeConfiguration<LcfCodEspecificadorStClassif>
    {
        public void Configure(EntityTypeBuilder<LcfCodEspecificadorStClassif> builder)
        {
            builder.HasKey(e => e.IdCodEspecificadorStClassif)
                .HasName("XPK_LCF_COD_ESPECIFICADOR_ST_CLASSIF");

            builder.ToTable("LCF_COD_ESPECIFICADOR_ST_CLASSIF", "LX_LCF");

            builder.HasIndex(e => e.IdCest, "IX_ID_CEST")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL")
                .HasFillFactor(95);

            // This unique composite index lets any pair of IdCest and IdClassifFiscal appear at
            // most once, so saving a duplicate pair fails in the database. Its fill factor of 80
            // leaves more free page space than the 95 used by the single-column indexes.
            builder.HasIndex(e => new { e.IdCest, e.IdClassifFiscal }, "XAK1_LCF_COD_ESPECIFICADOR_ST_CLASSIF")
                .IsUnique()
                .HasFillFactor(80);

            builder.Property(e => e.IdCodEspecificadorStClassif).HasColumnName("ID_COD_ESPECIFICADOR_ST_CLASSIF");

            builder.Property(e => e.IdCest).HasColumnName("ID_CEST");

            builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");

            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");

            // No OnDelete is given, so EF's default applies: cascade if the foreign key is
            // required, or ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdCestNavigation)
                .WithMany(p => p.LcfCodEspecificadorStClassifs)
                .HasForeignKey(d => d.IdCest)
                .HasConstraintName("FK_LCF_COD_ESPECIFICA_0C592877");

            builder.HasOne(d => d.IdClassifFiscalNavigation)
                .WithMany(p => p.LcfCodEspecificadorStClassifs)
                .HasForeignKey(d => d.IdClassifFiscal)
                .HasConstraintName("FK_LCF_COD_ESPECIFICA_6B3E21E2");
        }
    }
}
