/*
 * Maps PrdArtigoAplicacao to LX_PRD.PRD_ARTIGO_APLICACAO as a link row keyed by article and
 * UidAplicacao together, with a many-to-one relationship to the article.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdArtigoAplicacaoMap : IEntityTypeConfiguration<PrdArtigoAplicacao>
    {
        public void Configure(EntityTypeBuilder<PrdArtigoAplicacao> builder)
        {
            // With this composite key, one article may have many UidAplicacao values, but each
            // pair can appear only once.
            builder.HasKey(e => new { e.IdArtigo, e.UidAplicacao }).HasName("XPK_PRD_ARTIGO_APLICACAO");

            builder.ToTable("PRD_ARTIGO_APLICACAO", "LX_PRD");

            builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
            builder.Property(e => e.UidAplicacao).HasColumnName("UID_APLICACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // No OnDelete is set, so EF Core's default applies: cascade if IdArtigo is
            // non-nullable, and client set-null otherwise.
            builder.HasOne(d => d.IdArtigoNavigation)
                    .WithMany(p => p.PrdArtigoAplicacaos)
                    .HasForeignKey(d => d.IdArtigo)
                    .HasConstraintName("FK_PRD_ARTIGO_APLICAC_F4758171");
        }
    }
}
