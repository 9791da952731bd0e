/*
 * Maps LcfEnquadramentoLegal onto LX_LCF.LCF_ENQUADRAMENTO_LEGAL and ties each row to one tax row
 * through IdImposto, with an index for lookups by tax.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfEnquadramentoLegalMap : IEntityTypeConfiguration<LcfEnquadramentoLegal>
{
    public void Configure(EntityTypeBuilder<LcfEnquadramentoLegal> builder)
    {
        builder.HasKey(e => e.IdEnquadramentoLegal).HasName("XPK_LCF_ENQUADRAMENTO_LEGAL");

        builder.ToTable("LCF_ENQUADRAMENTO_LEGAL", "LX_LCF");

        builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

        // The database does not generate this key; callers set IdEnquadramentoLegal.
        builder.Property(e => e.IdEnquadramentoLegal)
            .ValueGeneratedNever()
            .HasColumnName("ID_ENQUADRAMENTO_LEGAL");
        builder.Property(e => e.CodEnquadramentoLegal)
            .IsRequired()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_ENQUADRAMENTO_LEGAL");
        // This column is required but has no length limit, unlike the five-character code.
        builder.Property(e => e.DescImposto)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("DESC_IMPOSTO");
        builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.LxGrupoCst).HasColumnName("LX_GRUPO_CST");

        // ClientSetNull only affects tracked entities: deleting the tax in the context sets
        // IdImposto to null on rows that are loaded, while the database constraint takes no action
        // on delete.
        builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfEnquadramentoLegals)
            .HasForeignKey(d => d.IdImposto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_ENQUADRAMENTO__841FBFFA");
    }
}
