/*
 * Maps PrdCatalogoCanalVendum onto LX_PRD.PRD_CATALOGO_CANAL_VENDA, where each row links an
 * IdCatalogoAtributo to an IdLjvCanalVenda, with key, index, column and foreign key names matching
 * the existing schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdCatalogoCanalVendumMap : IEntityTypeConfiguration<PrdCatalogoCanalVendum>
{
    public void Configure(EntityTypeBuilder<PrdCatalogoCanalVendum> builder)
    {
        builder.HasKey(e => e.IdPrdCatalogoCanalVenda).HasName("XPK_PRD_CATALOGO_CANAL_VENDA");

        builder.ToTable("PRD_CATALOGO_CANAL_VENDA", "LX_PRD");

        builder.HasIndex(e => e.IdCatalogoAtributo, "IX_ID_CATALOGO_ATRIBUTO");

        builder.HasIndex(e => e.IdLjvCanalVenda, "IX_ID_LJV_CANAL_VENDA");

        // The unique index allows each IdCatalogoAtributo and IdLjvCanalVenda pairing only once
        // for a given IdBeltaro value. The same pair under a different IdBeltaro is still
        // accepted.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdCatalogoAtributo, e.IdLjvCanalVenda }, "XAK1_PRD_CATALOGO_CANAL_VENDA").IsUnique();

        builder.Property(e => e.IdPrdCatalogoCanalVenda).HasColumnName("ID_PRD_CATALOGO_CANAL_VENDA");
        builder.Property(e => e.IdCatalogoAtributo).HasColumnName("ID_CATALOGO_ATRIBUTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLjvCanalVenda).HasColumnName("ID_LJV_CANAL_VENDA");

        // This relationship keeps EF's default delete behaviour, which depends on whether
        // IdCatalogoAtributo is nullable. The IdLjvCanalVenda link below uses ClientSetNull, so
        // only tracked dependents are updated when its principal is deleted.
        builder.HasOne(d => d.IdCatalogoAtributoNavigation).WithMany(p => p.PrdCatalogoCanalVenda).HasForeignKey(d => d.IdCatalogoAtributo).HasConstraintName("FK_PRD_CATALOGO_CANAL_2C89D241");

        builder.HasOne(d => d.IdLjvCanalVendaNavigation).WithMany(p => p.PrdCatalogoCanalVenda).HasForeignKey(d => d.IdLjvCanalVenda).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_CATALOGO_CANAL_BB5CE416");
    }
}
