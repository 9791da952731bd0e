/*
 * Maps PrdGradePosicao onto LX_PRD.PRD_GRADE_POSICAO for EF Core as a row that belongs to both a
 * grade and an attribute, with Posicao and IdBeltaro as plain columns. Both foreign keys are
 * indexed, and both relationships use ClientSetNull.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdGradePosicaoMap : IEntityTypeConfiguration<PrdGradePosicao>
    {
        public void Configure(EntityTypeBuilder<PrdGradePosicao> builder)
        {
            builder.HasKey(e => e.IdGradePosicao)
            .HasName("XPK_PRD_GRADE_POSICAO");

            builder.ToTable("PRD_GRADE_POSICAO", "LX_PRD");

            // There is one index per foreign key column, so finding the positions of a given
            // attribute or grade does not scan the table.
            builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

            builder.HasIndex(e => e.IdGrade, "IX_ID_GRADE");

            builder.Property(e => e.IdGradePosicao)
            .HasColumnName("ID_GRADE_POSICAO");

            builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");

            builder.Property(e => e.IdGrade).HasColumnName("ID_GRADE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Posicao).HasColumnName("POSICAO");

            // ClientSetNull applies to both links: EF Core nulls the key only on tracked
            // positions, and the database does not cascade deletes from either parent.
            builder.HasOne(d => d.IdAtributoNavigation)
            .WithMany(p => p.PrdGradePosicaos)
            .HasForeignKey(d => d.IdAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_GRADE_POSICAO_D675B450");

            builder.HasOne(d => d.IdGradeNavigation)
            .WithMany(p => p.PrdGradePosicaos)
            .HasForeignKey(d => d.IdGrade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_GRADE_POSICAO_779DBC2C");
        }
    }
}
