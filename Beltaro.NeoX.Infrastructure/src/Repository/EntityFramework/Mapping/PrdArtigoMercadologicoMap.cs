/*
 * Maps PrdArtigoMercadologico onto LX_PRD.PRD_ARTIGO_MERCADOLOGICO for Entity Framework Core,
 * setting key, index, column and constraint names to match the existing schema rather than EF's
 * naming conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdArtigoMercadologicoMap : IEntityTypeConfiguration<PrdArtigoMercadologico>
{
    public void Configure(EntityTypeBuilder<PrdArtigoMercadologico> builder)
    {
        builder.HasKey(e => e.IdPrdArtigoMercadologico).HasName("XPK_PRD_ARTIGO_MERCADOLOGICO");

        builder.ToTable("PRD_ARTIGO_MERCADOLOGICO", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdPrdMercadologico, "IX_ID_PRD_MERCADOLOGICO");

        // The pair index is not unique, so this mapping lets the same IdPrdMercadologico and
        // IdArtigo combination appear in several rows.
        builder.HasIndex(e => new { e.IdPrdMercadologico, e.IdArtigo }, "IX_PRD_ARTIGO_MERCADOLOGICO_MERCADOLOGICO_ARTIGO");

        builder.Property(e => e.IdPrdArtigoMercadologico).HasColumnName("ID_PRD_ARTIGO_MERCADOLOGICO");
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdMercadologico).HasColumnName("ID_PRD_MERCADOLOGICO");

        // Neither relationship here sets OnDelete, so EF's default applies: cascade when the
        // foreign key property is non-nullable, ClientSetNull when it is nullable.
        builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdArtigoMercadologicos).HasForeignKey(d => d.IdArtigo).HasConstraintName("FK_PRD_ARTIGO_MERCADO_A52071A2");

        builder.HasOne(d => d.IdPrdMercadologicoNavigation).WithMany(p => p.PrdArtigoMercadologicos).HasForeignKey(d => d.IdPrdMercadologico).HasConstraintName("FK_PRD_ARTIGO_MERCADO_B63D9D37");
    }
}
