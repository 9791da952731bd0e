/*
 * Maps integration items to STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM in schema LX_STK. Each item points
 * to one integration header and one SKU. Each item is also the principal for the log rows
 * configured in StkRomaneioAjusteIntegracaoItemLogMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteIntegracaoItemMap : IEntityTypeConfiguration<StkRomaneioAjusteIntegracaoItem>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjusteIntegracaoItem> builder)
    {
        builder.HasKey(e => e.IdRomaneioAjusteIntegracaoItem).HasName("XPK_STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM");

        builder.ToTable("STK_ROMANEIO_AJUSTE_INTEGRACAO_ITEM", "LX_STK");

        builder.HasIndex(e => e.IdSku, "IX_FK__FK_STK_ROMANEIO_AJUSTE_INTEGR_A89BE700");

        builder.HasIndex(e => e.IdRomaneioAjusteIntegracao, "IX_FK__FK_STK_ROMANEIO_AJUSTE_INTEGR_B12345BB");

        builder.Property(e => e.IdRomaneioAjusteIntegracaoItem).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO_ITEM");
        // The datetime type is set explicitly so the column matches the existing table instead of
        // EF Core's default for the property type.
        builder.Property(e => e.DataHoraProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_PROCESSAMENTO");
        builder.Property(e => e.IdRomaneioAjusteIntegracao).HasColumnName("ID_ROMANEIO_AJUSTE_INTEGRACAO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.LxAjusteGeraEmProcessamento).HasColumnName("LX_AJUSTE_GERA_EM_PROCESSAMENTO");
        // Stock position uses the same numeric(15, 5) precision as QtdeEstoque in
        // StkPafEcfEstoqueControleMap, which allows 10 integer digits and 5 decimals.
        builder.Property(e => e.QtdePosicaoEstoque)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_POSICAO_ESTOQUE");

        // The header link leaves its delete behavior to EF Core's defaults, unlike the SKU link
        // below.
        builder.HasOne(d => d.IdRomaneioAjusteIntegracaoNavigation).WithMany(p => p.StkRomaneioAjusteIntegracaoItems)
            .HasForeignKey(d => d.IdRomaneioAjusteIntegracao)
            .HasConstraintName("FK_STK_ROMANEIO_AJUSTE_INTEGR_B12345BB");

        // Deleting a tracked SKU nulls IdSku on tracked items instead of cascading in the
        // database, and SaveChanges throws if IdSku can't be null.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkRomaneioAjusteIntegracaoItems)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_AJUSTE_INTEGR_A89BE700");
    }
}
