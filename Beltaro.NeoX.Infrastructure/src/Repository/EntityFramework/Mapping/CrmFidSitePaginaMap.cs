/*
 * Maps CrmFidSitePagina onto CRM_FID_SITE_PAGINA in LX_CRM. A page acts only as a principal, with
 * content rows pointing to it from the content mapping, so nothing here refers to other tables.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidSitePaginaMap : IEntityTypeConfiguration<CrmFidSitePagina>
    {
        public void Configure(EntityTypeBuilder<CrmFidSitePagina> builder)
        {
            builder.HasKey(e => e.IdFidSitePagina)
                    .HasName("XPK_CRM_FID_SITE_PAGINA");

            builder.ToTable("CRM_FID_SITE_PAGINA", "LX_CRM");

            builder.Property(e => e.IdFidSitePagina).HasColumnName("ID_FID_SITE_PAGINA");

            // A page description is required and limited to 50 non-Unicode characters. No index
            // makes it unique.
            builder.Property(e => e.DescPagina)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_PAGINA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}
