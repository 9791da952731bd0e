/*
 * Maps PrdArtigoAtributo to LX_PRD.PRD_ARTIGO_ATRIBUTO. Each row links an article to an attribute
 * and an attribute definition and holds a free-text value. Besides the surrogate key, the mapping
 * declares an index on each foreign key, a unique composite index and three many-to-one
 * relationships. Each relationship points back through its principal's PrdArtigoAtributos
 * collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdArtigoAtributoMap : IEntityTypeConfiguration<PrdArtigoAtributo>
    {
        public void Configure(EntityTypeBuilder<PrdArtigoAtributo> builder)
        {
            builder.HasKey(e => e.IdArtigoAtributo).HasName("XPK_PRD_ARTIGO_ATRIBUTO");

            builder.ToTable("PRD_ARTIGO_ATRIBUTO", "LX_PRD");

            // A fill factor of 95 leaves about 5% free space in each index page when SQL Server
            // builds or rebuilds the index. It only affects the schema that gets generated.
            builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO").HasFillFactor(95);

            builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO").HasFillFactor(95);

            builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO").HasFillFactor(95);

            // At most one row per combination of ID_BELTARO, article, attribute definition and
            // attribute; a duplicate insert fails with a unique-key violation.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdArtigo, e.IdAtributoDefinicao, e.IdAtributo }, "XAK1_PRD_ARTIGO_ATRIBUTO")
                    .IsUnique()
                    .HasFillFactor(95);

            builder.Property(e => e.IdArtigoAtributo).HasColumnName("ID_ARTIGO_ATRIBUTO");
            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");

            builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");

            builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaAtributoSistema).HasColumnName("INDICA_ATRIBUTO_SISTEMA");
            // Stored as varchar(70), so a longer value fails when it is saved.
            builder.Property(e => e.ValorInformado)
                    .HasMaxLength(70)
                    .IsUnicode(false)
                    .HasColumnName("VALOR_INFORMADO");

            // The article and attribute relationships set no OnDelete, so their delete behavior
            // comes from EF Core's defaults for the foreign key's nullability.
            builder.HasOne(d => d.IdArtigoNavigation)
                    .WithMany(p => p.PrdArtigoAtributos)
                    .HasForeignKey(d => d.IdArtigo)
                    .HasConstraintName("FK_PRD_ARTIGO_ATRIBUT_B1CE2CB9");

            builder.HasOne(d => d.IdAtributoNavigation)
                    .WithMany(p => p.PrdArtigoAtributos)
                    .HasForeignKey(d => d.IdAtributo)
                    .HasConstraintName("FK_PRD_ARTIGO_ATRIBUT_4010DBE5");

            // With ClientSetNull, deleting a definition makes EF Core null IdAtributoDefinicao
            // only on tracked dependents. The database constraint gets no cascade action, so rows
            // that were not loaded and still reference the definition make the delete fail.
            builder.HasOne(d => d.IdAtributoDefinicaoNavigation)
                    .WithMany(p => p.PrdArtigoAtributos)
                    .HasForeignKey(d => d.IdAtributoDefinicao)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PRD_ARTIGO_ATRIBUT_5FCE3373");
        }
    }
}
