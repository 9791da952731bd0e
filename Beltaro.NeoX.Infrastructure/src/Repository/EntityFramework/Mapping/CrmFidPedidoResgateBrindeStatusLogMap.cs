/*
 * Maps the status-change history of redemption orders onto
 * LX_CRM.CRM_FID_PEDIDO_RESGATE_BRINDE_STATUS_LOG for EF Core, which calls Configure once while it
 * builds the model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidPedidoResgateBrindeStatusLogMap : IEntityTypeConfiguration<CrmFidPedidoResgateBrindeStatusLog>
{
    public void Configure(EntityTypeBuilder<CrmFidPedidoResgateBrindeStatusLog> builder)
    {
        // The key spans order, status and change time, so writing the same status for one order
        // twice with an equal datetime value violates the key.
        builder.HasKey(e => new { e.IdPedidoResgateBrinde, e.LxStatusPedidoResgateBrinde, e.DataAlteracaoStatus }).HasName("XPK_CRM_FID_PEDIDO_RESGATE_BRINDE_STATUS_LOG");

        builder.ToTable("CRM_FID_PEDIDO_RESGATE_BRINDE_STATUS_LOG", "LX_CRM");

        builder.HasIndex(e => e.IdPedidoResgateBrinde, "IX_ID_PEDIDO_RESGATE_BRINDE");

        builder.Property(e => e.IdPedidoResgateBrinde).HasColumnName("ID_PEDIDO_RESGATE_BRINDE");
        builder.Property(e => e.LxStatusPedidoResgateBrinde).HasColumnName("LX_STATUS_PEDIDO_RESGATE_BRINDE");
        builder.Property(e => e.DataAlteracaoStatus)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO_STATUS");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Each log row points at one order; ClientSetNull creates the database constraint without
        // cascade, so deleting an order does not remove its log rows.
        builder.HasOne(d => d.IdPedidoResgateBrindeNavigation).WithMany(p => p.CrmFidPedidoResgateBrindeStatusLogs)
            .HasForeignKey(d => d.IdPedidoResgateBrinde)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PEDIDO_RES_0E6D72B9");
    }
}
