/*
 * Maps PrdArtigoCanalVendum onto LX_PRD.PRD_ARTIGO_CANAL_VENDA, a link table that ties an article
 * to a sales channel through two foreign keys. Configure sets the named primary key, the lookup
 * indexes and both relationships. Each principal reaches its link rows through a
 * PrdArtigoCanalVenda collection, and each constraint is named to match the existing database
 * objects.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdArtigoCanalVendumMap : IEntityTypeConfiguration<PrdArtigoCanalVendum>
{
    public void Configure(EntityTypeBuilder<PrdArtigoCanalVendum> builder)
    {
        builder.HasKey(e => e.IdPrdArtigoCanalVenda).HasName("XPK_PRD_ARTIGO_CANAL_VENDA");

        builder.ToTable("PRD_ARTIGO_CANAL_VENDA", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdLjvCanalVenda, "IX_ID_LJV_CANAL_VENDA");

        // This index is unique, so the same article can be linked to the same channel only once,
        // and a duplicate pair fails on insert.
        builder.HasIndex(e => new { e.IdLjvCanalVenda, e.IdArtigo }, "XAK1_PRD_ARTIGO_CANAL_VENDA").IsUnique();

        builder.Property(e => e.IdPrdArtigoCanalVenda).HasColumnName("ID_PRD_ARTIGO_CANAL_VENDA");
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLjvCanalVenda).HasColumnName("ID_LJV_CANAL_VENDA");

        builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdArtigoCanalVenda)
            .HasForeignKey(d => d.IdArtigo)
            .HasConstraintName("FK_PRD_ARTIGO_CANAL_V_8D167A3B");

        // With ClientSetNull, deleting a tracked channel makes EF Core set IdLjvCanalVenda to null
        // on the link rows it has loaded, instead of deleting those rows.
        builder.HasOne(d => d.IdLjvCanalVendaNavigation).WithMany(p => p.PrdArtigoCanalVenda)
            .HasForeignKey(d => d.IdLjvCanalVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ARTIGO_CANAL_V_6B364C3B");
    }
}
