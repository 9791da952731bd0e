/*
 * Maps PrdClasseAtributoFiltro onto LX_PRD.PRD_CLASSE_ATRIBUTO_FILTRO, a table keyed on three
 * columns with no surrogate key, and names its indexes, columns and two foreign keys to match the
 * existing schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdClasseAtributoFiltroMap : IEntityTypeConfiguration<PrdClasseAtributoFiltro>
{
    public void Configure(EntityTypeBuilder<PrdClasseAtributoFiltro> builder)
    {
        // Each IdAtributo, IdClasse and IdAtributoDefinicao combination can occur only once.
        // IdBeltaro is outside the key, so it cannot distinguish rows that are otherwise
        // identical.
        builder.HasKey(e => new { e.IdAtributo, e.IdClasse, e.IdAtributoDefinicao }).HasName("XPK_PRD_CLASSE_ATRIBUTO_FILTRO");

        builder.ToTable("PRD_CLASSE_ATRIBUTO_FILTRO", "LX_PRD");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => new { e.IdClasse, e.IdAtributoDefinicao }, "IX_ID_CLASSE_ID_ATRIBUTO_DEFINICAO");

        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdClasse).HasColumnName("ID_CLASSE");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.PrdClasseAtributoFiltros).HasForeignKey(d => d.IdAtributo).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_PRD_CLASSE_ATRIBUT_8EDA48F5");

        // The foreign key is the pair IdClasse and IdAtributoDefinicao, matched by position to a
        // two-column principal key, so the order here must agree with that key's order.
        builder.HasOne(d => d.Id).WithMany(p => p.PrdClasseAtributoFiltros).HasForeignKey(d => new { d.IdClasse, d.IdAtributoDefinicao }).HasConstraintName("FK_PRD_CLASSE_ATRIBUT_4AC3F0BE");
    }
}
