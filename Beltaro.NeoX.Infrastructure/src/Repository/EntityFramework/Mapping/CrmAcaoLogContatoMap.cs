/*
 * Maps CrmAcaoLogContato rows in LX_CRM.CRM_ACAO_LOG_CONTATO for EF Core, setting the key, the
 * columns, four lookup indexes and four foreign keys. Each row is linked to a carteira, a feedback
 * and a contact status. A fourth link, through the pair IdAcaoCampanha and IdCrmPfj, goes to the
 * entity behind the navigation named Id. Every one of these principals exposes the rows as
 * CrmAcaoLogContatos.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmAcaoLogContatoMap : IEntityTypeConfiguration<CrmAcaoLogContato>
    {
        public void Configure(EntityTypeBuilder<CrmAcaoLogContato> builder)
        {
            builder.HasKey(e => e.IdLogContato)
                    .HasName("XPK_CRM_ACAO_LOG_CONTATO");

            builder.ToTable("CRM_ACAO_LOG_CONTATO", "LX_CRM");

            // The columns in this index come in the same order as the composite foreign key below,
            // so joins on that pair, or lookups by IdAcaoCampanha alone, can use it.
            builder.HasIndex(e => new { e.IdAcaoCampanha, e.IdCrmPfj }, "IX_ID_ACAO_CAMPANHA_ID_CRM_PFJ");

            builder.HasIndex(e => e.IdCarteira, "IX_ID_CARTEIRA");

            builder.HasIndex(e => e.IdFeedback, "IX_ID_FEEDBACK");

            builder.HasIndex(e => e.IdStatusContato, "IX_ID_STATUS_CONTATO");

            builder.Property(e => e.IdLogContato)
                    .HasColumnName("ID_LOG_CONTATO");

            // No max length is set, so the comment column maps to the provider's unbounded
            // non-Unicode string type.
            builder.Property(e => e.ComentarioOperador)
                    .IsUnicode(false)
                    .HasColumnName("COMENTARIO_OPERADOR");

            builder.Property(e => e.ConseguiuContato).HasColumnName("CONSEGUIU_CONTATO");

            // Both date columns are pinned to the datetime column type instead of the provider's
            // default for date values.
            builder.Property(e => e.DataHoraContato)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_HORA_CONTATO");

            builder.Property(e => e.DataRemarcacao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_REMARCACAO");

            builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
            builder.Property(e => e.IdCarteira).HasColumnName("ID_CARTEIRA");
            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
            builder.Property(e => e.IdFeedback).HasColumnName("ID_FEEDBACK");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdStatusContato).HasColumnName("ID_STATUS_CONTATO");
            builder.Property(e => e.LxMeioComunicacao).HasColumnName("LX_MEIO_COMUNICACAO");

            // ClientSetNull clears the foreign key only on dependents that are tracked when the
            // principal is deleted, and this mapping gives the database constraint no cascade.
            builder.HasOne(d => d.IdCarteiraNavigation)
                  .WithMany(p => p.CrmAcaoLogContatos)
                  .HasForeignKey(d => d.IdCarteira)
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_ACAO_LOG_CONTA_80F5C397");

            // There is no OnDelete here, so EF Core's default applies: Cascade if IdFeedback is
            // required and ClientSetNull if it is optional.
            builder.HasOne(d => d.IdFeedbackNavigation)
                  .WithMany(p => p.CrmAcaoLogContatos)
                  .HasForeignKey(d => d.IdFeedback)
                  .HasConstraintName("FK_CRM_ACAO_LOG_CONTA_BF0070EB");

            builder.HasOne(d => d.IdStatusContatoNavigation)
                  .WithMany(p => p.CrmAcaoLogContatos)
                  .HasForeignKey(d => d.IdStatusContato)
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_ACAO_LOG_CONTA_AFCCA4C7");

            // This two-column foreign key must match the principal's key in count, type and order.
            builder.HasOne(d => d.Id)
                  .WithMany(p => p.CrmAcaoLogContatos)
                  .HasForeignKey(d => new { d.IdAcaoCampanha, d.IdCrmPfj })
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_ACAO_LOG_CONTA_7F8803B8");
        }
    }
}
