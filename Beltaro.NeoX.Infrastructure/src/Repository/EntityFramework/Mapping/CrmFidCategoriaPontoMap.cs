/*
 * Configures EF Core storage for CrmFidCategoriaPonto in LX_CRM.CRM_FID_CATEGORIA_PONTOS, with key
 * ID_FID_CATEGORIA_PONTOS, a required 100-character non-Unicode description, ID_BELTARO and
 * MINIMO_PONTOS.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidCategoriaPontoMap : IEntityTypeConfiguration<CrmFidCategoriaPonto>
    {
        public void Configure(EntityTypeBuilder<CrmFidCategoriaPonto> builder)
        {
            builder.HasKey(e => e.IdFidCategoriaPontos)
                .HasName("XPK_CRM_FID_CATEGORIA_PONTOS");

            builder.ToTable("CRM_FID_CATEGORIA_PONTOS", "LX_CRM");

            builder.Property(e => e.IdFidCategoriaPontos).HasColumnName("ID_FID_CATEGORIA_PONTOS");

            builder.Property(e => e.DescFidCategoria)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_FID_CATEGORIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // MINIMO_PONTOS has no index or uniqueness rule here, so several categories may share
            // the same value.
            builder.Property(e => e.MinimoPontos).HasColumnName("MINIMO_PONTOS");
        }
    }
}
