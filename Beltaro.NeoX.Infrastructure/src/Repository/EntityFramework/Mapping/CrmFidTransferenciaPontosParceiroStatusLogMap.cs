/*
 * Maps CrmFidTransferenciaPontosParceiroStatusLog to
 * LX_CRM.CRM_FID_TRANSFERENCIA_PONTOS_PARCEIRO_STATUS_LOG. It sets the table's key, column names
 * and types, an index, and the link from each row to its parent transfer.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidTransferenciaPontosParceiroStatusLogMap : IEntityTypeConfiguration<CrmFidTransferenciaPontosParceiroStatusLog>
{
    public void Configure(EntityTypeBuilder<CrmFidTransferenciaPontosParceiroStatusLog> builder)
    {
        // The key is transfer id, status and change time together, so one transfer can log the
        // same status more than once only under different timestamps.
        builder.HasKey(e => new { e.IdTransferenciaParaParceiro, e.LxStatusResgatePremio, e.DataAlteracaoStatus }).HasName("XPK_CRM_FID_TRANSFERENCIA_PONTOS_PARCEIRO_STATUS_LOG");

        builder.ToTable("CRM_FID_TRANSFERENCIA_PONTOS_PARCEIRO_STATUS_LOG", "LX_CRM");

        builder.HasIndex(e => e.IdTransferenciaParaParceiro, "IX_ID_TRANSFERENCIA_PARA_PARCEIRO");

        builder.Property(e => e.IdTransferenciaParaParceiro).HasColumnName("ID_TRANSFERENCIA_PARA_PARCEIRO");
        builder.Property(e => e.LxStatusResgatePremio).HasColumnName("LX_STATUS_RESGATE_PREMIO");
        // SQL Server's datetime has a precision of about 3 ms, so two changes saved very close
        // together can round to the same key value.
        builder.Property(e => e.DataAlteracaoStatus)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO_STATUS");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdTransferenciaParaParceiroNavigation).WithMany(p => p.CrmFidTransferenciaPontosParceiroStatusLogs)
            .HasForeignKey(d => d.IdTransferenciaParaParceiro)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_TRANSFEREN_6603DB26");
    }
}
