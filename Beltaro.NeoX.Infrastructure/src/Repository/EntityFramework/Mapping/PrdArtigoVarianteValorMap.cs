/*
 * Maps PrdArtigoVarianteValor onto LX_PRD.PRD_ARTIGO_VARIANTE_VALOR, naming its key, indexes,
 * columns and three foreign keys to match the existing schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdArtigoVarianteValorMap : IEntityTypeConfiguration<PrdArtigoVarianteValor>
{
    public void Configure(EntityTypeBuilder<PrdArtigoVarianteValor> builder)
    {
        builder.HasKey(e => e.IdPrdVarianteValor).HasName("XPK_PRD_ARTIGO_VARIANTE_VALOR");

        builder.ToTable("PRD_ARTIGO_VARIANTE_VALOR", "LX_PRD");

        builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        // This index is unique across four columns. A second row with, for example, IdBeltaro 1,
        // IdArtigo 5, IdAtributoDefinicao 2 and IdAtributo 7 violates it, while a change to any
        // one of the four values is allowed.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdArtigo, e.IdAtributoDefinicao, e.IdAtributo }, "XAK1_PRD_ARTIGO_VARIANTE_VALOR").IsUnique();

        builder.Property(e => e.IdPrdVarianteValor).HasColumnName("ID_PRD_VARIANTE_VALOR");
        builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // The column is non-Unicode and capped at 60 characters, and EF uses that length when
        // sizing parameters and in generated schema.
        builder.Property(e => e.Label).HasMaxLength(60).IsUnicode(false).HasColumnName("LABEL");

        builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.PrdArtigoVarianteValors).HasForeignKey(d => d.IdArtigo).HasConstraintName("FK_PRD_ARTIGO_VARIANT_DC2D283F");

        // With ClientSetNull, deleting a tracked TcsAtributo makes EF null IdAtributo on tracked
        // dependents. The database constraint itself takes no cascade action, and the same holds
        // for the IdAtributoDefinicao link below.
        builder.HasOne(d => d.TcsAtributo).WithMany(p => p.PrdArtigoVarianteValors).HasForeignKey(d => d.IdAtributo).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_ARTIGO_VARIANT_FCA82527");

        builder.HasOne(d => d.TcsAtributoDefinicao).WithMany(p => p.PrdArtigoVarianteValors).HasForeignKey(d => d.IdAtributoDefinicao).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_ARTIGO_VARIANT_D640FFFB");
    }
}
