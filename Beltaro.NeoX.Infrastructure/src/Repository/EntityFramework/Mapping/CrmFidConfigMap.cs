/*
 * Maps CrmFidConfig to table CRM_FID_CONFIG in schema LX_CRM. It sets only a named primary key and
 * per-column settings, with no indexes and no relationships to other entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidConfigMap : IEntityTypeConfiguration<CrmFidConfig>
    {
        public void Configure(EntityTypeBuilder<CrmFidConfig> builder)
        {
            builder.HasKey(e => e.IdFidConfig)
                .HasName("XPK_CRM_FID_CONFIG");

            builder.ToTable("CRM_FID_CONFIG", "LX_CRM");

            builder.Property(e => e.IdFidConfig).HasColumnName("ID_FID_CONFIG");

            builder.Property(e => e.DescConfig)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CONFIG");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxFidTipoConfig).HasColumnName("LX_FID_TIPO_CONFIG");

            // Observacao is required but unbounded, so null is refused while an empty string is
            // still accepted.
            builder.Property(e => e.Observacao)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("OBSERVACAO");
        }
    }
}
