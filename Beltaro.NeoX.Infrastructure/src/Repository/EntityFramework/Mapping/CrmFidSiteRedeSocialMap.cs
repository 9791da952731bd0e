/*
 * Maps CrmFidSiteRedeSocial onto CRM_FID_SITE_REDE_SOCIAL in LX_CRM as a standalone table with a
 * single-column key. This class configures no relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidSiteRedeSocialMap : IEntityTypeConfiguration<CrmFidSiteRedeSocial>
    {
        public void Configure(EntityTypeBuilder<CrmFidSiteRedeSocial> builder)
        {
            builder.HasKey(e => e.IdFidSiteRedeSocial)
                    .HasName("XPK_CRM_FID_SITE_REDE_SOCIAL");

            builder.ToTable("CRM_FID_SITE_REDE_SOCIAL", "LX_CRM");

            builder.Property(e => e.IdFidSiteRedeSocial).HasColumnName("ID_FID_SITE_REDE_SOCIAL");

            // The description is required and stored as non-Unicode text of at most 50 characters.
            // No index makes it unique, so the same description may appear on several rows.
            builder.Property(e => e.DescRedeSocial)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_REDE_SOCIAL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}
