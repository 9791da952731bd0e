/*
 * Configures EF Core storage for CrmEventoAcaoItem in LX_CRM.CRM_EVENTO_ACAO_ITEM, whose
 * three-part key also carries both foreign keys: IdEvento points to the principal reached through
 * IdEventoNavigation, and the pair IdAcaoCampanha/IdCrmPfj points to the principal reached through
 * Id.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmEventoAcaoItemMap : IEntityTypeConfiguration<CrmEventoAcaoItem>
    {
        public void Configure(EntityTypeBuilder<CrmEventoAcaoItem> builder)
        {
            // The primary key is marked nonclustered because SQL Server allows only one clustered
            // index per table, and that index is XIE_1_CRM_EVENTO_ACAO_ITEM below.
            builder.HasKey(e => new { e.IdAcaoCampanha, e.IdCrmPfj, e.IdEvento })
                .HasName("XPK_CRM_EVENTO_ACAO_ITEM")
                .IsClustered(false);

            builder.ToTable("CRM_EVENTO_ACAO_ITEM", "LX_CRM");

            builder.HasIndex(e => new { e.IdAcaoCampanha, e.IdCrmPfj }, "IX_ID_ACAO_CAMPANHA_ID_CRM_PFJ");

            builder.HasIndex(e => e.IdEvento, "IX_ID_EVENTO");

            // Rows are physically ordered by IdAcaoCampanha, then DataEvento, then the remaining
            // key columns.
            builder.HasIndex(e => new { e.IdAcaoCampanha, e.DataEvento, e.IdCrmPfj, e.IdEvento }, "XIE_1_CRM_EVENTO_ACAO_ITEM")
                .IsClustered();

            builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdEvento).HasColumnName("ID_EVENTO");

            // SQL Server datetime keeps roughly 3 ms precision, so finer DateTime values are
            // rounded on save.
            builder.Property(e => e.DataEvento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_EVENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // ClientSetNull adds no ON DELETE action in the database; only dependents that EF is
            // tracking get their foreign key nulled.
            builder.HasOne(d => d.IdEventoNavigation)
                .WithMany(p => p.CrmEventoAcaoItems)
                .HasForeignKey(d => d.IdEvento)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_EVENTO_ACAO_IT_1AE8CB73");

            builder.HasOne(d => d.Id)
                .WithMany(p => p.CrmEventoAcaoItems)
                .HasForeignKey(d => new { d.IdAcaoCampanha, d.IdCrmPfj })
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_EVENTO_ACAO_IT_2FDB079C");
        }
    }
}
