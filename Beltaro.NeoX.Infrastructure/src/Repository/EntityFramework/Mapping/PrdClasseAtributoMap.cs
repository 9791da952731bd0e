/*
 * Maps PrdClasseAtributo to table PRD_CLASSE_ATRIBUTO in schema LX_PRD as a link row between a
 * class and an attribute definition, keyed by the pair of their IDs. Configure sets the composite
 * key, one index per key column, the column names and both foreign-key relationships under fixed
 * constraint names.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Beltaro.NeoX.Domain.Abstraction.Enum;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdClasseAtributoMap : IEntityTypeConfiguration<PrdClasseAtributo>
    {
        public void Configure(EntityTypeBuilder<PrdClasseAtributo> builder)
        {
            // Because the pair is the key, one class can hold a given attribute definition only
            // once, and a second row with the same two IDs conflicts on insert.
            builder.HasKey(e => new { e.IdClasse, e.IdAtributoDefinicao })
                .HasName("XPK_PRD_CLASSE_ATRIBUTO");

            builder.ToTable("PRD_CLASSE_ATRIBUTO", "LX_PRD");

            builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

            builder.HasIndex(e => e.IdClasse, "IX_ID_CLASSE");

            builder.Property(e => e.IdClasse)
                .HasColumnName("ID_CLASSE");

            builder.Property(e => e.IdAtributoDefinicao)
                .HasColumnName("ID_ATRIBUTO_DEFINICAO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.HasOne(d => d.IdAtributoDefinicaoNavigation)
                .WithMany(p => p.PrdClasseAtributos)
                .HasForeignKey(d => d.IdAtributoDefinicao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_CLASSE_ATRIBUT_E8E160BA");

            // This relationship has no OnDelete, unlike the one above, so EF Core's default
            // applies: cascade if IdClasse is required, or client-side set-null if it is optional.
            builder.HasOne(d => d.IdClasseNavigation)
                .WithMany(p => p.PrdClasseAtributos)
                .HasForeignKey(d => d.IdClasse)
                .HasConstraintName("FK_PRD_CLASSE_ATRIBUT_5064CEE2");
        }
    }
}
