/*
 * Maps CrmFidSitePaginaConteudo onto CRM_FID_SITE_PAGINA_CONTEUDO in LX_CRM. Each row holds the
 * content for one program, one site page and one customized area. The three key columns are also
 * the three foreign keys, one to each of the program, page and area mappings. Each of those
 * principals lists its rows in its own CrmFidSitePaginaConteudos collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidSitePaginaConteudoMap : IEntityTypeConfiguration<CrmFidSitePaginaConteudo>
    {
        public void Configure(EntityTypeBuilder<CrmFidSitePaginaConteudo> builder)
        {
            // At most one content row exists for each program, page and area triple. For example,
            // program 3, page 1, area 2 holds one row, while content for program 4 on that same
            // page and area is a separate row.
            builder.HasKey(e => new { e.IdFidPrograma, e.IdFidSitePagina, e.IdFidSiteAreaCustomizada })
                    .HasName("XPK_CRM_FID_SITE_PAGINA_CONTEUDO");

            builder.ToTable("CRM_FID_SITE_PAGINA_CONTEUDO", "LX_CRM");

            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            // The key is led by IdFidPrograma, so it cannot serve lookups by area or by page
            // alone. These two separate indexes cover those lookups.
            builder.HasIndex(e => e.IdFidSiteAreaCustomizada, "IX_ID_FID_SITE_AREA_CUSTOMIZADA");

            builder.HasIndex(e => e.IdFidSitePagina, "IX_ID_FID_SITE_PAGINA");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            builder.Property(e => e.IdFidSitePagina).HasColumnName("ID_FID_SITE_PAGINA");

            builder.Property(e => e.IdFidSiteAreaCustomizada).HasColumnName("ID_FID_SITE_AREA_CUSTOMIZADA");

            builder.Property(e => e.Ativo).HasColumnName("ATIVO");

            // Content is required but has no maximum length, so it maps to an unbounded
            // non-Unicode text column.
            builder.Property(e => e.Conteudo)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("CONTEUDO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // Each of the three relationships uses ClientSetNull, so EF asks the database for no
            // cascade when a program, page or area is deleted.
            builder.HasOne(d => d.IdFidProgramaNavigation)
                .WithMany(p => p.CrmFidSitePaginaConteudos)
                .HasForeignKey(d => d.IdFidPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_SITE_PAGIN_1363BF15");

            builder.HasOne(d => d.IdFidSiteAreaCustomizadaNavigation)
                .WithMany(p => p.CrmFidSitePaginaConteudos)
                .HasForeignKey(d => d.IdFidSiteAreaCustomizada)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_SITE_PAGIN_467C1C36");

            builder.HasOne(d => d.IdFidSitePaginaNavigation)
                .WithMany(p => p.CrmFidSitePaginaConteudos)
                .HasForeignKey(d => d.IdFidSitePagina)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_SITE_PAGIN_4F7C281E");
        }
    }
}
