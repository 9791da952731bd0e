/*
 * Maps per-item log lines to STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM_LOG in schema LX_STK, with each
 * row linked to one integration item that can have many log rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteIntegracaoItemLogMap : IEntityTypeConfiguration<StkRomaneioAjusteIntegracaoItemLog>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjusteIntegracaoItemLog> builder)
    {
        builder.HasKey(e => e.IdRomaneioAjusteIntegracaoItemLog).HasName("XPK_STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM_LOG");

        builder.ToTable("STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM_LOG", "LX_STK");

        builder.HasIndex(e => e.IdRomaneioAjusteIntegracaoItem, "IX_FK__FK_STK_ROMANEIO_AJUST_6CCBAACF");

        builder.Property(e => e.IdRomaneioAjusteIntegracaoItemLog).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO_ITEM_LOG");
        builder.Property(e => e.IdRomaneioAjusteIntegracaoItem).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO_ITEM");
        // Log text is non-Unicode and capped at 500 characters, so longer messages won't fit the
        // column.
        builder.Property(e => e.Log)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("LOG");

        // No OnDelete is given, so EF Core's default for this relationship depends on whether
        // IdRomaneioAjusteIntegracaoItem is nullable.
        builder.HasOne(d => d.IdRomaneioAjusteIntegracaoItemNavigation).WithMany(p => p.StkRomaneioAjusteIntegracaoItemLogs)
            .HasForeignKey(d => d.IdRomaneioAjusteIntegracaoItem)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_6CCBAACF");
    }
}
