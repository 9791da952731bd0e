using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps one state registration per branch and state; the unique index below enforces that per
/// ID_BELTARO value.
/// </summary>
public class TbcFilialIestUfMap : IEntityTypeConfiguration<TbcFilialIestUf>
{
    public void Configure(EntityTypeBuilder<TbcFilialIestUf> builder)
    {

        builder.HasKey(e => e.IdFilialIestUf).HasName("XPK_TBC_FILIAL_IEST_UF");
        builder.ToTable("TBC_FILIAL_IEST_UF", "LX_TBC");
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");
        builder.HasIndex(e => e.IdUf, "IX_ID_UF");
        // Unique across branch, state and ID_BELTARO together, so the same branch and state may
        // repeat only under a different ID_BELTARO.
        builder.HasIndex(e => new {e.IdFilialPfj, e.IdUf, e.IdBeltaro }, "XAK1_TBC_FILIAL_IEST_UF")
            .IsUnique();

        builder.Property(e => e.IdFilialIestUf).HasColumnName("ID_FILIAL_IEST_UF");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        // Registration numbers are stored as non-Unicode text of up to 20 characters.
        builder.Property(e => e.InscrEstadual)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("INSCR_ESTADUAL");

        // Only the branch has a navigation; IdUf is indexed but has no relationship configured
        // here.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.TbcFilialIestUfs)
            .HasForeignKey(d => d.IdFilialPfj)
            .HasConstraintName("FK_TBC_FILIAL_IEST_UF_4F6444BF");
    }
}
