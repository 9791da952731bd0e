/*
 * Maps LcfNaturezaReceitum to LCF_NATUREZA_RECEITA in LX_LCF. Each row refers to three principals
 * through IdImposto, IdImpostoCst and IdImpostoModalidadeBase, and each principal lists its rows
 * in a collection named LcfNaturezaReceita. A four-column unique index limits codes to one per
 * combination of those three references.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfNaturezaReceitumMap : IEntityTypeConfiguration<LcfNaturezaReceitum>
    {
        public void Configure(EntityTypeBuilder<LcfNaturezaReceitum> builder)
        {
            builder.HasKey(e => e.IdNaturezaReceita)
                .HasName("XPK_LCF_NATUREZA_RECEITA");

            builder.ToTable("LCF_NATUREZA_RECEITA", "LX_LCF");

            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

            builder.HasIndex(e => e.IdImpostoCst, "IX_ID_IMPOSTO_CST");

            builder.HasIndex(e => e.IdImpostoModalidadeBase, "IX_ID_IMPOSTO_MODALIDADE_BASE");

            // A code is unique only within one combination. For example, code "101" may appear for
            // (tax 1, CST 2, base 3) and for (tax 1, CST 2, base 4), but not twice for the same
            // triple.
            builder.HasIndex(e => new { e.IdImposto, e.IdImpostoCst, e.IdImpostoModalidadeBase, e.CodNaturezaReceita }, "XAK1_NATUREZA_RECEITA")
                .IsUnique();

            // The application assigns this key, and EF will not expect a generated value.
            builder.Property(e => e.IdNaturezaReceita)
                .ValueGeneratedNever()
                .HasColumnName("ID_NATUREZA_RECEITA");
            builder.Property(e => e.CodNaturezaReceita)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_NATUREZA_RECEITA");
            // A required description of up to 250 non-Unicode characters.
            builder.Property(e => e.DescNaturezaReceita)
                .IsRequired()
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("DESC_NATUREZA_RECEITA");
            builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
            builder.Property(e => e.IdImpostoCst).HasColumnName("ID_IMPOSTO_CST");
            builder.Property(e => e.IdImpostoModalidadeBase).HasColumnName("ID_IMPOSTO_MODALIDADE_BASE");

            // ClientSetNull applies to each of the three relationships. EF nulls the foreign key
            // on tracked rows, while the database constraint blocks deleting a principal that rows
            // still reference.
            builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfNaturezaReceita)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_NATUREZA_RECEI_1C7E1B4D");

            // This reference points to the CST principal, with the same delete rule as the tax
            // reference.
            builder.HasOne(d => d.IdImpostoCstNavigation).WithMany(p => p.LcfNaturezaReceita)
                .HasForeignKey(d => d.IdImpostoCst)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_NATUREZA_RECEI_4958F709");

            // This reference points to the base-modality principal, with the same delete rule.
            builder.HasOne(d => d.IdImpostoModalidadeBaseNavigation).WithMany(p => p.LcfNaturezaReceita)
                .HasForeignKey(d => d.IdImpostoModalidadeBase)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_NATUREZA_RECEI_A9E4EDB8");
        }
    }
}
