/*
 * Configures EF Core storage for CrmEventoMailMarketing in LX_CRM.CRM_EVENTO_MAIL_MARKETING, keyed
 * by ID_EVENTO, with a separate COD_EVENTO column, a required 50-character non-Unicode description
 * and ID_BELTARO.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmEventoMailMarketingMap : IEntityTypeConfiguration<CrmEventoMailMarketing>
    {
        public void Configure(EntityTypeBuilder<CrmEventoMailMarketing> builder)
        {
            // IdEvento alone forms the key, so each ID_EVENTO appears at most once; COD_EVENTO is
            // neither unique nor indexed in this mapping.
            builder.HasKey(e => e.IdEvento)
                .HasName("XPK_CRM_EVENTO_MAIL_MARKETING");

            builder.ToTable("CRM_EVENTO_MAIL_MARKETING", "LX_CRM");

            builder.Property(e => e.IdEvento).HasColumnName("ID_EVENTO");

            builder.Property(e => e.CodEvento).HasColumnName("COD_EVENTO");

            builder.Property(e => e.DescEvento)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_EVENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        }
    }
}
