/*
 * Maps StkMovSkuIntegracaoLog to LX_STK.STK_MOV_SKU_INTEGRACAO_LOG for EF Core. It names the key
 * and columns, indexes each of the three foreign keys, and links each log row to its filial, SKU
 * and romaneio with explicit delete rules. The rules differ: deleting a romaneio deletes its log
 * rows, while deleting a filial or SKU does not.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkMovSkuIntegracaoLogMap : IEntityTypeConfiguration<StkMovSkuIntegracaoLog>
{
    public void Configure(EntityTypeBuilder<StkMovSkuIntegracaoLog> builder)
    {
        builder.HasKey(e => e.IdMovSkuIntegracaoLog).HasName("XPK_STK_MOV_SKU_INTEGRACAO_LOG");

        builder.ToTable("STK_MOV_SKU_INTEGRACAO_LOG", "LX_STK");

        // Each foreign-key column gets its own index, named after the constraint it supports.
        builder.HasIndex(e => e.IdSku, "IX_FK__FK_STK_MOV_SKU_INTEGR_4EA5B6B2");

        builder.HasIndex(e => e.IdStkRomaneio, "IX_FK__FK_STK_MOV_SKU_INTEGR_6481593D");

        builder.HasIndex(e => e.IdFilialPfj, "IX_FK__FK_STK_MOV_SKU_INTEGR_DC4D94B1");

        builder.Property(e => e.IdMovSkuIntegracaoLog).HasColumnName("ID_MOV_SKU_INTEGRACAO_LOG");
        builder.Property(e => e.DataIntegracao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INTEGRACAO");
        builder.Property(e => e.DataStkMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_STK_MOV");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        // Holds at most ten integer digits and five decimals, so a movement of 2.123456 cannot be
        // stored exactly.
        builder.Property(e => e.QtdeMov)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MOV");

        // ClientSetNull only nulls IdFilialPfj on log rows the context is tracking; the database
        // constraint takes no action, so deleting a filial that still has untracked log rows fails
        // with a foreign-key error.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.StkMovSkuIntegracaoLogs)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_MOV_SKU_INTEGR_DC4D94B1");

        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkMovSkuIntegracaoLogs)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_MOV_SKU_INTEGR_4EA5B6B2");

        // Cascade makes deleting a romaneio delete its log rows as well, tracked ones in EF Core
        // and, in schema generated from this model, the rest in the database.
        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkMovSkuIntegracaoLogs)
            .HasForeignKey(d => d.IdStkRomaneio)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_STK_MOV_SKU_INTEGR_6481593D");
    }
}
