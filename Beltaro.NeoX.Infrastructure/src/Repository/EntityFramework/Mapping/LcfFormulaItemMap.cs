/*
 * Maps LcfFormulaItem onto LX_LCF.LCF_FORMULA_ITEM, where each row belongs to a formula through
 * IdFormula and refers to a tax through IdImposto. Both foreign keys are indexed. Ordem, LxCampo
 * and the operator and separator fields are mapped by column name and length only.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfFormulaItemMap : IEntityTypeConfiguration<LcfFormulaItem>
{
    public void Configure(EntityTypeBuilder<LcfFormulaItem> builder)
    {
        builder.HasKey(e => e.IdFormulaItem).HasName("XPK_LCF_FORMULA_ITEM");

        builder.ToTable("LCF_FORMULA_ITEM", "LX_LCF");

        builder.HasIndex(e => e.IdFormula, "IX_ID_FORMULA");

        builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

        // This key has no ValueGeneratedNever, so EF Core's conventions decide whether the
        // database generates IdFormulaItem.
        builder.Property(e => e.IdFormulaItem).HasColumnName("ID_FORMULA_ITEM");
        builder.Property(e => e.EntradaNumerica).HasColumnName("ENTRADA_NUMERICA");
        builder.Property(e => e.IdFormula).HasColumnName("ID_FORMULA");
        builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.IncideAposBase).HasColumnName("INCIDE_APOS_BASE");
        builder.Property(e => e.LxCampo)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("LX_CAMPO");
        // A length of 1 limits this column and the two separator columns to one non-Unicode
        // character each.
        builder.Property(e => e.LxOperador)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_OPERADOR");
        builder.Property(e => e.LxOperadorSeparador)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_OPERADOR_SEPARADOR");
        builder.Property(e => e.LxSeparador)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_SEPARADOR");
        builder.Property(e => e.Ordem).HasColumnName("ORDEM");

        // With ClientSetNull, deleting a tracked formula sets IdFormula to null on items that are
        // loaded, while the database constraint does not cascade.
        builder.HasOne(d => d.IdFormulaNavigation).WithMany(p => p.LcfFormulaItems)
            .HasForeignKey(d => d.IdFormula)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LCF_FORMULA_ITEM_CB06FD02");

        // No OnDelete is set here, so EF Core's default delete behavior applies, which depends on
        // whether IdImposto is required.
        builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfFormulaItems)
            .HasForeignKey(d => d.IdImposto)
            .HasConstraintName("FK_LCF_FORMULA_ITEM_A7AFD670");
    }
}
