/*
 * Maps fiscal-integration log entries into LX_PRD.PRD_ITEM_FISCAL_LOG_INTEGRACAO_FISCAL. A fiscal
 * item can have many entries, and each entry has its own key, a creation time, an IdBeltaro value
 * and its text. The fiscal item lists its entries in PrdItemFiscalLogIntegracaoFiscals.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdItemFiscalLogIntegracaoFiscalMap : IEntityTypeConfiguration<PrdItemFiscalLogIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<PrdItemFiscalLogIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdPrdItemFiscalLogIntegracaoFiscal)
            .HasName("XPK_PRD_ITEM_FISCAL_LOG_INTEGRACAO_FISCAL");

        builder.ToTable("PRD_ITEM_FISCAL_LOG_INTEGRACAO_FISCAL", "LX_PRD");

        // The index on IdItemFiscal lets a single item's entries be found quickly, and fill factor
        // 80 leaves room on each page for later inserts.
        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL").HasFillFactor(80);

        builder.Property(e => e.IdPrdItemFiscalLogIntegracaoFiscal)
            .HasColumnName("ID_PRD_ITEM_FISCAL_LOG_INTEGRACAO_FISCAL");
        builder.Property(e => e.DataCriacao).HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // No max length is set, so together with IsUnicode(false) the column is varchar(max).
        builder.Property(e => e.Log).IsUnicode(false)
            .HasColumnName("LOG");

        // The default delete behavior applies: cascade if IdItemFiscal is non-nullable, and
        // ClientSetNull otherwise.
        builder.HasOne(d => d.IdItemFiscalNavigation).WithMany(p => p.PrdItemFiscalLogIntegracaoFiscals)
            .HasForeignKey(d => d.IdItemFiscal)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_LO_AEB4CC6D");
    }
}
