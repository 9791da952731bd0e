/*
 * Maps a request to send a loyalty customer's points to a partner, tied to a points prize, onto
 * LX_CRM.CRM_FID_TRANSFERENCIA_PONTOS_PARA_PARCEIRO for EF Core. Configure sets the key, indexes
 * on both foreign-key columns, and three datetime columns for request, status change and
 * completion. It also maps the partner's log and reply text, a status value, and two foreign keys
 * that both use ClientSetNull.
 */
using System.Data.Common;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure;
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Entity;

#nullable disable
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidTransferenciaPontosParaParceiroMap : IEntityTypeConfiguration<CrmFidTransferenciaPontosParaParceiro>
    {
        public void Configure(EntityTypeBuilder<CrmFidTransferenciaPontosParaParceiro> builder)
        {
            builder.HasKey(e => e.IdTransferenciaParaParceiro).HasName("XPK_CRM_FID_TRANSFERENCIA_PONTOS_PARA_PARCEIRO");

            builder.ToTable("CRM_FID_TRANSFERENCIA_PONTOS_PARA_PARCEIRO", "LX_CRM");

            // This index has the same name as one in the partner-inbound table. SQL Server scopes
            // index names per table, so the two do not clash.
            builder.HasIndex(e => e.IdClienteFidelidade, "IX_ID_CLIENTE_FIDELIDADE");

            builder.HasIndex(e => e.IdPremioPontos, "IX_ID_PREMIO_PONTOS");

            builder.Property(e => e.IdTransferenciaParaParceiro).HasColumnName("ID_TRANSFERENCIA_PARA_PARCEIRO");
            // SQL Server datetime rounds to about 1/300 of a second and cannot hold dates before
            // 1753.
            builder.Property(e => e.DataAlteracaoStatus)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ALTERACAO_STATUS");
            builder.Property(e => e.DataFinalizacaoTransferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FINALIZACAO_TRANSFERENCIA");
            builder.Property(e => e.DataSolicitacaoTransferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SOLICITACAO_TRANSFERENCIA");
            builder.Property(e => e.IdClienteFidelidade).HasColumnName("ID_CLIENTE_FIDELIDADE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPremioPontos).HasColumnName("ID_PREMIO_PONTOS");
            // No length is set, so the log column is varchar(max). The reply below is capped at
            // varchar(50), and a longer reply fails on save.
            builder.Property(e => e.LogParceiro)
                .IsUnicode(false)
                .HasColumnName("LOG_PARCEIRO");
            // No column type is given, so the store type follows the property's CLR type.
            builder.Property(e => e.LxStatusResgatePremio).HasColumnName("LX_STATUS_RESGATE_PREMIO");
            builder.Property(e => e.RespostaParceiro)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("RESPOSTA_PARCEIRO");

            // ClientSetNull on both links: deleting a tracked customer or prize makes EF null
            // these foreign keys on loaded rows, and the database constraint does nothing.
            builder.HasOne(d => d.IdClienteFidelidadeNavigation).WithMany(p => p.CrmFidTransferenciaPontosParaParceiros)
                .HasForeignKey(d => d.IdClienteFidelidade)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_TRANSFEREN_C025FB3A");

            builder.HasOne(d => d.IdPremioPontosNavigation).WithMany(p => p.CrmFidTransferenciaPontosParaParceiros)
                .HasForeignKey(d => d.IdPremioPontos)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_TRANSFEREN_A245AC73");
        }
    }
}
