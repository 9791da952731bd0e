/*
 * Maps PrdClasseVarianteNivel to table PRD_CLASSE_VARIANTE_NIVEL in schema LX_PRD. Each row is one
 * numbered level of a class variant, tied to an attribute definition and carrying two indicator
 * columns. Configure sets the key, two foreign-key indexes and a unique index, names the columns,
 * and declares the two relationships. The level number gets no range check here, and only that
 * unique index limits it.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Beltaro.NeoX.Domain.Abstraction.Enum;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdClasseVarianteNivelMap : IEntityTypeConfiguration<PrdClasseVarianteNivel>
    {
        public void Configure(EntityTypeBuilder<PrdClasseVarianteNivel> builder)
        {
            // The key is a separate ID and not the variant and level pair, so the uniqueness of
            // that pair depends only on the alternate index below.
            builder.HasKey(e => e.IdPrdClasseVarianteNivel)
                .HasName("XPK_PRD_CLASSE_VARIANTE_NIVEL");

            builder.ToTable("PRD_CLASSE_VARIANTE_NIVEL", "LX_PRD");

            builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

            builder.HasIndex(e => e.IdClasseVariante, "IX_ID_CLASSE_VARIANTE");

            // Unique on IdBeltaro, variant and level number: within one IdBeltaro a variant cannot
            // repeat a level number, e.g. a second level 2 for variant 5 fails on insert.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdClasseVariante, e.NivelClasseVariante }, "XAK1_PRD_CLASSE_VARIANTE_NIVEL")
                .IsUnique();

            builder.Property(e => e.IdPrdClasseVarianteNivel)
                .HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL");

            builder.Property(e => e.IdAtributoDefinicao)
                .HasColumnName("ID_ATRIBUTO_DEFINICAO");

            builder.Property(e => e.IdClasseVariante)
                .HasColumnName("ID_CLASSE_VARIANTE");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaItemFiscalVariante)
                .HasColumnName("INDICA_ITEM_FISCAL_VARIANTE");

            builder.Property(e => e.IndicaVarianteSobmedida)
                .HasColumnName("INDICA_VARIANTE_SOBMEDIDA");

            builder.Property(e => e.NivelClasseVariante)
                .HasColumnName("NIVEL_CLASSE_VARIANTE");

            // With ClientSetNull, deleting a tracked attribute definition makes EF null
            // IdAtributoDefinicao on the loaded levels, and no cascade is set at the database.
            builder.HasOne(d => d.IdAtributoDefinicaoNavigation)
                .WithMany(p => p.PrdClasseVarianteNivels)
                .HasForeignKey(d => d.IdAtributoDefinicao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_CLASSE_VARIANT_83D9181D");

            // The variant link has no OnDelete, so EF Core cascades if IdClasseVariante is
            // required and sets it to null on the client if it is optional.
            builder.HasOne(d => d.IdClasseVarianteNavigation)
                .WithMany(p => p.PrdClasseVarianteNivels)
                .HasForeignKey(d => d.IdClasseVariante)
                .HasConstraintName("FK_PRD_CLASSE_VARIANT_5F6CCAFE");
        }
    }
}
