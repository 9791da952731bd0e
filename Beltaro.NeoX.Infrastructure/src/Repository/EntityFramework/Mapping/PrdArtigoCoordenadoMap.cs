/*
 * Maps PrdArtigoCoordenado onto LX_PRD.PRD_ARTIGO_COORDENADO, linking an article to a cartela row.
 * Each side reaches the link rows through a PrdArtigoCoordenados collection. Configure sets the
 * named key, three indexes and both foreign keys.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdArtigoCoordenadoMap : IEntityTypeConfiguration<PrdArtigoCoordenado>
{
    public void Configure(EntityTypeBuilder<PrdArtigoCoordenado> builder)
    {
        builder.HasKey(e => e.IdPrdArtigoCoordenado).HasName("XPK_PRD_ARTIGO_COORDENADO");

        builder.ToTable("PRD_ARTIGO_COORDENADO", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdPrdCartela, "IX_ID_PRD_CARTELA");

        // Unlike the channel table's pair index, this one is not unique, so the same article may
        // appear in the same cartela more than once.
        builder.HasIndex(e => new { e.IdPrdCartela, e.IdArtigo }, "IX_PRD_ARTIGO_COORDENADO_ID_ARTIGO");

        builder.Property(e => e.IdPrdArtigoCoordenado).HasColumnName("ID_PRD_ARTIGO_COORDENADO");
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPrdCartela).HasColumnName("ID_PRD_CARTELA");

        // Deleting a tracked article makes EF Core set IdArtigo to null on the loaded rows, while
        // the cartela relationship below keeps EF Core's default delete behaviour.
        builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdArtigoCoordenados)
            .HasForeignKey(d => d.IdArtigo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ARTIGO_COORDEN_997A3F1D");

        builder.HasOne(d => d.IdPrdCartelaNavigation).WithMany(p => p.PrdArtigoCoordenados)
            .HasForeignKey(d => d.IdPrdCartela)
            .HasConstraintName("FK_PRD_ARTIGO_COORDEN_5D48C2F7");
    }
}
