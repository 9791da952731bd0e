/*
 * Maps StkMovSkuIntegracao onto LX_STK.STK_MOV_SKU_INTEGRACAO for Entity Framework Core, which
 * runs Configure while building its model. Configure sets the key, one index per foreign key
 * column, and the column names and SQL types. It then sets up three links, to filial, SKU and
 * romaneio, and each principal lists these rows back through a StkMovSkuIntegracaos collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkMovSkuIntegracaoMap : IEntityTypeConfiguration<StkMovSkuIntegracao>
    {
        public void Configure(EntityTypeBuilder<StkMovSkuIntegracao> builder)
        {
            builder.HasKey(e => e.IdMovSkuIntegracao).HasName("XPK_STK_MOV_SKU_INTEGRACAO");

            builder.ToTable("STK_MOV_SKU_INTEGRACAO", "LX_STK");

            // Each index name shares a hex suffix with the matching constraint below, e.g.
            // A89BE700 for IdSku, but the two are tied together by name only.
            builder.HasIndex(e => e.IdSku, "IX_FK__FK_STK_MOV_SKU_INTEGR_A89BE700");

            builder.HasIndex(e => e.IdFilialPfj, "IX_FK__FK_STK_MOV_SKU_INTEGR_B29789AA");

            builder.HasIndex(e => e.IdStkRomaneio, "IX_FK__FK_STK_MOV_SKU_INTEGR_E6992DA6");

            builder.Property(e => e.IdMovSkuIntegracao)
                .HasColumnName("ID_MOV_SKU_INTEGRACAO");
            // SQL Server datetime stores time to about 3 ms, so fractional seconds may come back
            // rounded.
            builder.Property(e => e.DataInicioProcessamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_PROCESSAMENTO");
            builder.Property(e => e.DataStkMov)
                .HasColumnType("datetime")
                .HasColumnName("DATA_STK_MOV");
            builder.Property(e => e.IdFilialPfj)
                .HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdSku)
                .HasColumnName("ID_SKU");
            builder.Property(e => e.IdStkRomaneio)
                .HasColumnName("ID_STK_ROMANEIO");
            builder.Property(e => e.IndicaEmProcessamento)
                .HasColumnName("INDICA_EM_PROCESSAMENTO");
            // numeric(15, 5) allows 10 digits before the point and 5 after, so the largest value
            // is 9999999999.99999.
            builder.Property(e => e.QtdeMov)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_MOV");
            builder.Property(e => e.SessionIdEnsemble)
                .HasColumnName("SESSION_ID_ENSEMBLE");

            // With ClientSetNull, deleting a filial makes EF null IdFilialPfj only on the rows it
            // is tracking, and no database cascade is set. The SKU link below works the same way.
            builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.StkMovSkuIntegracaos)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_MOV_SKU_INTEGR_B29789AA");

            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkMovSkuIntegracaos)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_MOV_SKU_INTEGR_A89BE700");

            // Cascade instead makes EF also delete a romaneio's tracked integration rows when that
            // romaneio is deleted through EF.
            builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkMovSkuIntegracaos)
                .HasForeignKey(d => d.IdStkRomaneio)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_STK_MOV_SKU_INTEGR_E6992DA6");
        }
    }
}
