/*
 * Maps rows that link a loyalty program to a social-network site entry onto table
 * LX_CRM.CRM_FID_SITE_REDES_SOCIAIS_PROGRAMA for EF Core. Configure runs once while the model is
 * built, not per query, and sets the composite key, the lookup indexes, the column names and the
 * two foreign keys.
 */
using System.Data.Common;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure;
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Entity;

#nullable disable
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidSiteRedesSociaisProgramaMap : IEntityTypeConfiguration<CrmFidSiteRedesSociaisPrograma>
    {
        public void Configure(EntityTypeBuilder<CrmFidSiteRedesSociaisPrograma> builder)
        {
            // The key is the pair of program and site ids, so a site can be linked to a program at
            // most once; adding the same pair again clashes with the tracked entity or the primary
            // key.
            builder.HasKey(e => new { e.IdFidPrograma, e.IdFidSiteRedeSocial }).HasName("XPK_CRM_FID_SITE_REDES_SOCIAIS_PROGRAMA");

            builder.ToTable("CRM_FID_SITE_REDES_SOCIAIS_PROGRAMA", "LX_CRM");

            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            builder.HasIndex(e => e.IdFidSiteRedeSocial, "IX_ID_FID_SITE_REDE_SOCIAL");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
            builder.Property(e => e.IdFidSiteRedeSocial).HasColumnName("ID_FID_SITE_REDE_SOCIAL");
            builder.Property(e => e.Ativo).HasColumnName("ATIVO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // NOT NULL, and IsUnicode(false) with no length gives a varchar column of maximum
            // size.
            builder.Property(e => e.Url)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("URL");

            // With ClientSetNull, deleting a tracked program makes EF clear this foreign key on
            // loaded link rows, and the database constraint takes no cascade action.
            builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidSiteRedesSociaisProgramas)
                .HasForeignKey(d => d.IdFidPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_SITE_REDES_7AF277EA");

            builder.HasOne(d => d.IdFidSiteRedeSocialNavigation).WithMany(p => p.CrmFidSiteRedesSociaisProgramas)
                .HasForeignKey(d => d.IdFidSiteRedeSocial)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_SITE_REDES_02003D5A");

        }
    }
}
