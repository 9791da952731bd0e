/*
 * Maps the LcfFormula entity onto table LX_LCF.LCF_FORMULA for EF Core, with a key column, a
 * description stored as varchar(100) and an inactive flag.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfFormulaMap : IEntityTypeConfiguration<LcfFormula>
{
    public void Configure(EntityTypeBuilder<LcfFormula> builder)
    {
        builder.HasKey(e => e.IdFormula).HasName("XPK_LCF_FORMULA");

        builder.ToTable("LCF_FORMULA", "LX_LCF");

        // The key is never generated by EF or the database, so IdFormula must be assigned before
        // inserting.
        builder.Property(e => e.IdFormula)
            .ValueGeneratedNever()
            .HasColumnName("ID_FORMULA");

        builder.Property(e => e.DescFormula)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_FORMULA");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
    }
}
