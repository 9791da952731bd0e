/*
 * Maps the items of a campaign action, one per action and IdCrmPfj, to CRM_CAMPANHA_ACAO_ITEM in
 * LX_CRM. Each item carries flags for control group, manual addition, purchase, send and overlap,
 * plus purchase totals. It links to five parents: the campaign action, the carteira, the CRM
 * record, the feedback and the contact status. The purchase value uses the same numeric(14, 2)
 * type as the totals in the tracking map.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCampanhaAcaoItemMap
        : IEntityTypeConfiguration<CrmCampanhaAcaoItem>
    {
        public void Configure(EntityTypeBuilder<CrmCampanhaAcaoItem> builder)
        {
            // Under this composite key, an IdCrmPfj can be an item of a given action only once,
            // although it may appear in many actions.
            builder.HasKey(e => new { e.IdAcaoCampanha, e.IdCrmPfj })
                    .HasName("XPK_CRM_CAMPANHA_ACAO_ITEM");

            builder.ToTable("CRM_CAMPANHA_ACAO_ITEM", "LX_CRM");

            builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

            builder.HasIndex(e => e.IdCarteira, "IX_ID_CARTEIRA");

            builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

            builder.HasIndex(e => e.IdFeedback, "IX_ID_FEEDBACK");

            builder.HasIndex(e => e.IdStatusContato, "IX_ID_STATUS_CONTATO");

            // This index is not unique and its column order matters. Queries that filter one
            // IdBeltaro's items for an action, optionally by control-group flag, can seek on its
            // leading columns.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdAcaoCampanha, e.IndicaGrupoDeControle, e.IdCrmPfj }, "XIE_1_CRM_CAMPANHA_ACAO_ITEM");

            builder.Property(e => e.IdAcaoCampanha)
                    .HasColumnName("ID_ACAO_CAMPANHA");

            builder.Property(e => e.IdCrmPfj)
                    .HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.DataAdicaoItem)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_ADICAO_ITEM");

            builder.Property(e => e.IdCarteira)
                    .HasColumnName("ID_CARTEIRA");

            builder.Property(e => e.IdFeedback)
                    .HasColumnName("ID_FEEDBACK");

            builder.Property(e => e.IdBeltaro)
                    .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStatusContato)
                    .HasColumnName("ID_STATUS_CONTATO");

            builder.Property(e => e.IndicaAdicaoManual)
                    .HasColumnName("INDICA_ADICAO_MANUAL");

            builder.Property(e => e.IndicaCompra)
                    .HasColumnName("INDICA_COMPRA");

            builder.Property(e => e.IndicaEnvio)
                    .HasColumnName("INDICA_ENVIO");

            builder.Property(e => e.IndicaGrupoDeControle)
                    .HasColumnName("INDICA_GRUPO_DE_CONTROLE");

            builder.Property(e => e.IndicaSobreposicao)
                    .HasColumnName("INDICA_SOBREPOSICAO");

            builder.Property(e => e.LxRetornoEmailSms)
                    .HasColumnName("LX_RETORNO_EMAIL_SMS");

            builder.Property(e => e.NumeroCupomVale)
                    .HasColumnName("NUMERO_CUPOM_VALE");

            builder.Property(e => e.QtdComprasTotal)
                    .HasColumnName("QTD_COMPRAS_TOTAL");

            builder.Property(e => e.QtdItensTotal)
                    .HasColumnName("QTD_ITENS_TOTAL");

            // This column has the same numeric(14, 2) limit as the tracking totals, so it holds at
            // most 999999999999.99.
            builder.Property(e => e.VlrComprasTotal)
                    .HasColumnType("numeric(14, 2)")
                    .HasColumnName("VLR_COMPRAS_TOTAL");

            // IdAcaoCampanha and IdCrmPfj are key columns, so they cannot be nulled. Deleting
            // their parent action or CRM record while items still exist is refused by the
            // non-cascading constraint.
            builder.HasOne(d => d.IdAcaoCampanhaNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItems)
                    .HasForeignKey(d => d.IdAcaoCampanha)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__A93F89C8");

            // Neither this link nor the feedback link sets OnDelete. EF's default delete behavior
            // applies, and it depends on whether IdCarteira and IdFeedback are nullable in the
            // entity.
            builder.HasOne(d => d.IdCarteiraNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItems)
                    .HasForeignKey(d => d.IdCarteira)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__2E06F651");

            builder.HasOne(d => d.IdCrmPfjNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItems)
                    .HasForeignKey(d => d.IdCrmPfj)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__32A59A91");

            builder.HasOne(d => d.IdFeedbackNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItems)
                    .HasForeignKey(d => d.IdFeedback)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__008A7D20");

            // Deleting a contact status does not cascade in the database. EF nulls IdStatusContato
            // only on items the context is tracking.
            builder.HasOne(d => d.IdStatusContatoNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItems)
                    .HasForeignKey(d => d.IdStatusContato)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__46E1EDBB");
        }
    }
}
