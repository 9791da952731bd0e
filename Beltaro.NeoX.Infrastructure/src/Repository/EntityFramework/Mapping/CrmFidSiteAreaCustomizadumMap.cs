/*
 * Maps CrmFidSiteAreaCustomizadum onto CRM_FID_SITE_AREA_CUSTOMIZADA in LX_CRM with a
 * single-column key. No relationships are configured here. Page content rows refer to these areas
 * by IdFidSiteAreaCustomizada from their own mapping.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidSiteAreaCustomizadumMap : IEntityTypeConfiguration<CrmFidSiteAreaCustomizadum>
    {
        public void Configure(EntityTypeBuilder<CrmFidSiteAreaCustomizadum> builder)
        {
            builder.HasKey(e => e.IdFidSiteAreaCustomizada)
                    .HasName("XPK_CRM_FID_SITE_AREA_CUSTOMIZADA");

            builder.ToTable("CRM_FID_SITE_AREA_CUSTOMIZADA", "LX_CRM");

            builder.Property(e => e.IdFidSiteAreaCustomizada).HasColumnName("ID_FID_SITE_AREA_CUSTOMIZADA");

            // Each area needs a non-null description of up to 50 non-Unicode characters. No index
            // makes the description unique.
            builder.Property(e => e.DescAreaCustomizada)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_AREA_CUSTOMIZADA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}
