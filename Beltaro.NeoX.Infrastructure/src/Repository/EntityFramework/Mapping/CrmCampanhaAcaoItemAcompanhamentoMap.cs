/*
 * Maps tracking figures for a campaign action, one row per point in time, to
 * CRM_CAMPANHA_ACAO_ITEM_ACOMPANHAMENTO in LX_CRM. Each row splits purchases, items, responses and
 * purchase value into a control-group figure and a total. Rows belong to a campaign action through
 * IdAcaoCampanha, which is both part of the key and the foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCampanhaAcaoItemAcompanhamentoMap
        : IEntityTypeConfiguration<CrmCampanhaAcaoItemAcompanhamento>
    {
        public void Configure(EntityTypeBuilder<CrmCampanhaAcaoItemAcompanhamento> builder)
        {
            // The key combines the action and an exact datetime. Two snapshots for the same action
            // that differ by a few seconds are separate rows, while saving the same
            // (IdAcaoCampanha, Data) pair twice violates the key.
            builder.HasKey(e => new { e.IdAcaoCampanha, e.Data })
                    .HasName("XPK_CRM_CAMPANHA_ACAO_ITEM_ACOMPANHAMENTO");

            builder.ToTable("CRM_CAMPANHA_ACAO_ITEM_ACOMPANHAMENTO", "LX_CRM");

            builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

            builder.Property(e => e.IdAcaoCampanha)
                    .HasColumnName("ID_ACAO_CAMPANHA");

            builder.Property(e => e.Data)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA");

            builder.Property(e => e.IdBeltaro)
                    .HasColumnName("ID_BELTARO");

            builder.Property(e => e.QtdComprasGrupoDeControle)
                    .HasColumnName("QTD_COMPRAS_GRUPO_DE_CONTROLE");

            builder.Property(e => e.QtdComprasTotal)
                    .HasColumnName("QTD_COMPRAS_TOTAL");

            builder.Property(e => e.QtdItensGrupoDeControle)
                    .HasColumnName("QTD_ITENS_GRUPO_DE_CONTROLE");

            builder.Property(e => e.QtdItensTotal)
                    .HasColumnName("QTD_ITENS_TOTAL");

            builder.Property(e => e.QtdRespostasGrupoDeControle)
                    .HasColumnName("QTD_RESPOSTAS_GRUPO_DE_CONTROLE");

            builder.Property(e => e.QtdRespostasTotal)
                    .HasColumnName("QTD_RESPOSTAS_TOTAL");

            // numeric(14, 2) keeps 14 digits, 2 of them after the point, so the largest value it
            // can hold is 999999999999.99. Larger amounts cannot be stored.
            builder.Property(e => e.VlrComprasGrupoDeControle)
                    .HasColumnType("numeric(14, 2)")
                    .HasColumnName("VLR_COMPRAS_GRUPO_DE_CONTROLE");

            builder.Property(e => e.VlrComprasTotal)
                    .HasColumnType("numeric(14, 2)")
                    .HasColumnName("VLR_COMPRAS_TOTAL");

            // IdAcaoCampanha is part of the primary key and cannot be nulled. Because the
            // constraint does not cascade, the database refuses to delete an action that still has
            // tracking rows.
            builder.HasOne(d => d.IdAcaoCampanhaNavigation)
                    .WithMany(p => p.CrmCampanhaAcaoItemAcompanhamentos)
                    .HasForeignKey(d => d.IdAcaoCampanha)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CRM_CAMPANHA_ACAO__53B6742C");
        }
    }
}
