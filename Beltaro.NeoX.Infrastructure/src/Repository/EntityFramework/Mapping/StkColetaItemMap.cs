/*
 * Maps the StkColetaItem entity onto table LX_STK.STK_COLETA_ITEM for Entity Framework Core,
 * naming its key, indexes, columns and two foreign keys. IdColeta points to the parent collection
 * row and IdSku points to a SKU, and each parent lists its items in StkColetaItems.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using global::Beltaro.NeoX.Entity;

public class StkColetaItemMap : IEntityTypeConfiguration<StkColetaItem>
{
    public void Configure(EntityTypeBuilder<StkColetaItem> builder)
    {
        builder.HasKey(e => e.IdColetaItem).HasName("XPK_STK_COLETA_ITEM");

        builder.ToTable("STK_COLETA_ITEM", "LX_STK");

        builder.HasIndex(e => e.IdColeta, "IX_ID_COLETA");

        // Fill factor 95 leaves about 5% free space per leaf page of this SQL Server index, which
        // cuts page splits as new SKU keys arrive.
        builder.HasIndex(e => e.IdSku, "IX_ID_SKU")
            .HasFillFactor(95);

        builder.Property(e => e.IdColetaItem)
            .HasColumnName("ID_COLETA_ITEM");
        builder.Property(e => e.IdColeta).HasColumnName("ID_COLETA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.LxStatusColetaItem)
            .HasColumnName("LX_STATUS_COLETA_ITEM");
        // numeric(15, 5) stores ten integer digits and five decimals, so 1.234567 is saved as
        // 1.23457.
        builder.Property(e => e.QtdeColetada)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_COLETADA");

        builder.HasOne(d => d.IdColetaNavigation).WithMany(p => p.StkColetaItems)
            .HasForeignKey(d => d.IdColeta)
            .HasConstraintName("FK_STK_COLETA_ITEM_0CD8EAB1");

        // ClientSetNull sets IdSku to null only on tracked items when their SKU is deleted.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkColetaItems)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_COLETA_ITEM_91FABE5A");
    }
}
