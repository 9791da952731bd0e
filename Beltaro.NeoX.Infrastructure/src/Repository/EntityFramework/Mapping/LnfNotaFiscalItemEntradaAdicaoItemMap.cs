/*
 * Configures how Entity Framework Core stores LnfNotaFiscalItemEntradaAdicaoItem, a row that joins
 * one IdNotaFiscalItemEntrada to one IdDiAdicaoItem in
 * LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_ADICAO_ITEM, through a composite key, two indexes and two
 * relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemEntradaAdicaoItemMap : IEntityTypeConfiguration<LnfNotaFiscalItemEntradaAdicaoItem>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntradaAdicaoItem> builder)
    {
        // The composite key makes each pair unique, so saving the same pair twice fails, and by EF
        // convention neither column is generated by the database.
        builder.HasKey(e => new { e.IdNotaFiscalItemEntrada, e.IdDiAdicaoItem }).HasName("XPK_LNF_NOTA_FISCAL_ITEM_ENTRADA_ADICAO_ITEM");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA_ADICAO_ITEM", "LX_LNF");

        // The key leads with IdNotaFiscalItemEntrada, so this index is what serves lookups by
        // IdDiAdicaoItem alone.
        builder.HasIndex(e => e.IdDiAdicaoItem, "IX_ID_DI_ADICAO_ITEM");

        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

        builder.Property(e => e.IdNotaFiscalItemEntrada)
            .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IdDiAdicaoItem).HasColumnName("ID_DI_ADICAO_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdDiAdicaoItemNavigation).WithMany(p => p.LnfNotaFiscalItemEntradaAdicaoItems)
            .HasForeignKey(d => d.IdDiAdicaoItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_CBEA6886");

        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalItemEntradaAdicaoItems)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_D8412445");
    }
}
