/*
 * Maps adjustment items onto LX_STK.STK_ROMANEIO_AJUSTE_ITEM and links each item to a SKU and to a
 * parent adjustment. Quantities and costs get fixed numeric precision, and the indexes carry
 * explicit names and fill factors.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteItemMap : IEntityTypeConfiguration<StkRomaneioAjusteItem>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjusteItem> builder)
    {
        builder.HasKey(e => e.IdStkRomaneioAjusteItem).HasName("XPK_STK_ROMANEIO_AJUSTE_ITEM");

        builder.ToTable("STK_ROMANEIO_AJUSTE_ITEM", "LX_STK");

        // Composite index ordered IdBeltaro first, then IdStkRomaneioAjuste; column order matters
        // for which lookups it can serve.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdStkRomaneioAjuste }, "IX1001_STK_ROMANEIO_AJUSTE_ITEM");

        // A fill factor of 95 leaves about 5% of each leaf page empty when the index is built or
        // rebuilt. This leaves some room for new IdSku entries before pages have to split.
        builder.HasIndex(e => e.IdSku, "IX_ID_SKU").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkRomaneioAjuste, "IX_ID_STK_ROMANEIO_AJUSTE");

        builder.Property(e => e.IdStkRomaneioAjusteItem).HasColumnName("ID_STK_ROMANEIO_AJUSTE_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkRomaneioAjuste).HasColumnName("ID_STK_ROMANEIO_AJUSTE");
        builder.Property(e => e.JustificativaAjuste).HasColumnName("JUSTIFICATIVA_AJUSTE");
        // numeric(15, 5) allows 10 digits before the decimal point and 5 after it, so the largest
        // value is 9999999999.99999.
        builder.Property(e => e.QtdeContagem)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_CONTAGEM");
        builder.Property(e => e.QtdeSaldo)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_SALDO");
        // numeric(15, 2) allows 13 digits before the decimal point and 2 after it, so costs can
        // reach 9999999999999.99.
        builder.Property(e => e.ValorCusto)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_CUSTO");
        builder.Property(e => e.ValorCustoImportado)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_CUSTO_IMPORTADO");

        // Deleting a SKU sets IdSku to null only on items tracked by the context. The database
        // does not cascade the delete.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkRomaneioAjusteItems)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_6930FD8F");

        // This relationship keeps EF Core's default delete behaviour, which depends on whether
        // IdStkRomaneioAjuste is nullable.
        builder.HasOne(d => d.IdStkRomaneioAjusteNavigation).WithMany(p => p.StkRomaneioAjusteItems)
            .HasForeignKey(d => d.IdStkRomaneioAjuste)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_9E3E2918");
    }
}
