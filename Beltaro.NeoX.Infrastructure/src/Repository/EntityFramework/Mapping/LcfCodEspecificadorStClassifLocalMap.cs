/*
 * Maps the LcfCodEspecificadorStClassifLocal entity to table
 * LX_LCF.LCF_COD_ESPECIFICADOR_ST_CLASSIF_LOCAL for Entity Framework Core, naming its key, its
 * columns and its one parent relationship so that the model matches the existing schema.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfCodEspecificadorStClassifLocalMap : IEntityTypeConfiguration<LcfCodEspecificadorStClassifLocal>
    {
        public void Configure(EntityTypeBuilder<LcfCodEspecificadorStClassifLocal> builder)
        {
            builder.HasKey(e => e.IdLcfCodEspecificadorStClassifLocal)
                .HasName("PK_LX_LCF.LCF_COD_ESPECIFICADOR_ST_CLASSIF_LOCAL");

            builder.ToTable("LCF_COD_ESPECIFICADOR_ST_CLASSIF_LOCAL", "LX_LCF");

            // No fill factor is set here, so the server default applies to this index.
            builder.HasIndex(e => e.IdCodEspecificadorStClassif, "IX_ID_COD_ESPECIFICADOR_ST_CLASSIF");

            // There is no ValueGeneratedNever here, so EF's conventions for the key's type decide
            // whether the database generates this value.
            builder.Property(e => e.IdLcfCodEspecificadorStClassifLocal)
                .HasColumnName("ID_LCF_COD_ESPECIFICADOR_ST_CLASSIF_LOCAL");

            builder.Property(e => e.IdCodEspecificadorStClassif).HasColumnName("ID_COD_ESPECIFICADOR_ST_CLASSIF");

            // IdBeltaro is mapped only as a column, and no relationship is configured for it here.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaPrincipal)
                .HasColumnName("INDICA_PRINCIPAL");

            // With ClientSetNull, deleting the parent nulls this foreign key only on the
            // dependents EF is tracking, and the database constraint is not set to cascade.
            builder.HasOne(d => d.IdCodEspecificadorStClassifNavigation)
                .WithMany(p => p.LcfCodEspecificadorStClassifLocals)
                .HasForeignKey(d => d.IdCodEspecificadorStClassif)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_COD_ESPECIFICA_26144B7F");
        }
    }
}
