/*
 * Configures how Entity Framework Core stores LnfNotaFiscalItemEntradaImposto in
 * LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO. Configure sets the key, indexes on the three
 * foreign key columns, column names and SQL types for rates and amounts, and three relationships,
 * each with a named constraint: to LcfImposto through IdImposto, and to the entities behind
 * IdImpostoRegra and IdNotaFiscalItemEntrada.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemEntradaImpostoMap : IEntityTypeConfiguration<LnfNotaFiscalItemEntradaImposto>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntradaImposto> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalItemEntradaImposto).HasName("XPK_LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO", "LX_LNF");

        // A fill factor of 95 leaves 5% free space in each leaf page when SQL Server builds or
        // rebuilds the index.
        builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO").HasFillFactor(95);

        builder.HasIndex(e => e.IdImpostoRegra, "IX_ID_IMPOSTO_REGRA").HasFillFactor(95);

        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ENTRADA_INC");

        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

        builder.Property(e => e.IdNotaFiscalItemEntradaImposto)
            .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA_IMPOSTO");
        builder.Property(e => e.Aliquota)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("ALIQUOTA");
        builder.Property(e => e.CodSituacaoTributaria)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_SITUACAO_TRIBUTARIA");
        builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.IdImpostoRegra).HasColumnName("ID_IMPOSTO_REGRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IndicaImpostoAgregado).HasColumnName("INDICA_IMPOSTO_AGREGADO");
        builder.Property(e => e.ValorBaseImposto)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_BASE_IMPOSTO");
        builder.Property(e => e.ValorImposto)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO");

        builder.HasOne(d => d.LcfImposto).WithMany(p => p.LnfNotaFiscalItemEntradaImpostos)
            .HasForeignKey(d => d.IdImposto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_BF8643A5");

        builder.HasOne(d => d.IdImpostoRegraNavigation).WithMany(p => p.LnfNotaFiscalItemEntradaImpostos)
            .HasForeignKey(d => d.IdImpostoRegra)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_462FB8DF");

        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalItemEntradaImpostos)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_BDD056CE");
    }
}
