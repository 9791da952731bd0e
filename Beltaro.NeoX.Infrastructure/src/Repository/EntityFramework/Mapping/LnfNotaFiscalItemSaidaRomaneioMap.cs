/*
 * Maps LnfNotaFiscalItemSaidaRomaneio to the table LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_ROMANEIO,
 * where each row links one LnfNotaFiscalItemSaida to one LnfNotaFiscalSaidaRomaneio and carries a
 * quantity. EF Core runs Configure once while it builds the model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemSaidaRomaneioMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaidaRomaneio>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaidaRomaneio> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalItemSaidaRomaneio).HasName("XPK_LNF_NOTA_FISCAL_ITEM_SAIDA_ROMANEIO");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA_ROMANEIO", "LX_LNF");

        // Fill factor 95 is a SQL Server setting that leaves 5% of each index page free, so new
        // foreign key values cause fewer page splits.
        builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA").HasFillFactor(95);

        builder.HasIndex(e => e.IdNotaFiscalSaidaRomaneio, "IX_ID_NOTA_FISCAL_SAIDA_ROMANEIO").HasFillFactor(95);

        builder.Property(e => e.IdNotaFiscalItemSaidaRomaneio).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA_ROMANEIO");
        builder.Property(e => e.ExIdSku).HasColumnName("EX_ID_SKU");
        builder.Property(e => e.ExIdStkRomaneioItem).HasColumnName("EX_ID_STK_ROMANEIO_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");
        builder.Property(e => e.IdNotaFiscalSaidaRomaneio).HasColumnName("ID_NOTA_FISCAL_SAIDA_ROMANEIO");
        // numeric(15, 5) holds 15 digits with 5 after the point, so the largest quantity is
        // 9999999999.99999.
        builder.Property(e => e.QtdeItem)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ITEM");

        // Both relationships are one-to-many from the parent side. No OnDelete is given, so EF
        // Core picks cascade or client set-null from whether the foreign key property is nullable.
        builder.HasOne(d => d.LnfNotaFiscalItemSaida).WithMany(p => p.LnfNotaFiscalItemSaidaRomaneios)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_021518E7");

        builder.HasOne(d => d.LnfNotaFiscalSaidaRomaneio).WithMany(p => p.LnfNotaFiscalItemSaidaRomaneios)
            .HasForeignKey(d => d.IdNotaFiscalSaidaRomaneio)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_D50CC1AC");
    }
}
