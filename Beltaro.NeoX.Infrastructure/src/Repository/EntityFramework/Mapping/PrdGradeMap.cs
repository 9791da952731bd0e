/*
 * Maps PrdGrade onto LX_PRD.PRD_GRADE for EF Core, with a required description and a many-to-one
 * link to the attribute definition through the indexed IdAtributoDefinicao.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdGradeMap : IEntityTypeConfiguration<PrdGrade>
    {
        public void Configure(EntityTypeBuilder<PrdGrade> builder)
        {
            builder.HasKey(e => e.IdGrade)
            .HasName("XPK_PRD_GRADE");

            builder.ToTable("PRD_GRADE", "LX_PRD");

            builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

            builder.Property(e => e.IdGrade)
            .HasColumnName("ID_GRADE");

            // On SQL Server this is stored as varchar(60) NOT NULL, so a null or longer
            // description is refused on save.
            builder.Property(e => e.DescGrade)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_GRADE");

            builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // With ClientSetNull, EF Core clears IdAtributoDefinicao only on grades it is
            // tracking, and the database constraint itself takes no cascade action.
            builder.HasOne(d => d.IdAtributoDefinicaoNavigation)
            .WithMany(p => p.PrdGrades)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_GRADE_71D1A4C5");
        }
    }
}
