/*
 * Maps PrdClasseVariante to table PRD_CLASSE_VARIANTE in schema LX_PRD. Each row is a variant with
 * a required description of up to 60 non-Unicode characters, which belongs to a class and points
 * to a horizontal attribute definition. Configure sets the single key, indexes both foreign keys,
 * names the columns and declares the two relationships with their constraint names.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Beltaro.NeoX.Domain.Abstraction.Enum;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdClasseVarianteMap : IEntityTypeConfiguration<PrdClasseVariante>
    {
        public void Configure(EntityTypeBuilder<PrdClasseVariante> builder)
        {
            // IdClasseVariante is the key that PrdClasseVarianteNivel rows reference through their
            // own IdClasseVariante foreign key.
            builder.HasKey(e => e.IdClasseVariante)
                .HasName("XPK_PRD_CLASSE_VARIANTE");

            builder.ToTable("PRD_CLASSE_VARIANTE", "LX_PRD");

            builder.HasIndex(e => e.IdAtributoDefinicaoHorizontal, "IX_ID_ATRIBUTO_DEFINICAO_HORIZONTAL");

            builder.HasIndex(e => e.IdClasse, "IX_ID_CLASSE");

            builder.Property(e => e.IdClasseVariante)
                .HasColumnName("ID_CLASSE_VARIANTE");

            builder.Property(e => e.DescClasseVariante)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CLASSE_VARIANTE");

            builder.Property(e => e.IdAtributoDefinicaoHorizontal)
                .HasColumnName("ID_ATRIBUTO_DEFINICAO_HORIZONTAL");

            builder.Property(e => e.IdClasse)
                .HasColumnName("ID_CLASSE");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            // Neither relationship here sets OnDelete, so the nullability of each foreign-key
            // property decides EF Core's default: cascade when it is required, client-side
            // set-null when it is optional.
            builder.HasOne(d => d.IdAtributoDefinicaoHorizontalNavigation)
                .WithMany(p => p.PrdClasseVariantes)
                .HasForeignKey(d => d.IdAtributoDefinicaoHorizontal)
                .HasConstraintName("FK_PRD_CLASSE_VARIANT_2134E12E");

            builder.HasOne(d => d.IdClasseNavigation)
                .WithMany(p => p.PrdClasseVariantes)
                .HasForeignKey(d => d.IdClasse)
                .HasConstraintName("FK_PRD_CLASSE_VARIANT_A5C07FF8");
        }
    }
}
