/*
 * Maps CrmCampanhaAcaoVendum onto table CRM_CAMPANHA_ACAO_VENDA in schema LX_CRM as a link row
 * keyed by three columns. Through two foreign keys, each row ties an IdAtendimentoCarga to a pair
 * (IdAcaoCampanha, IdCrmPfj).
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCampanhaAcaoVendumMap : IEntityTypeConfiguration<CrmCampanhaAcaoVendum>
{
    public void Configure(EntityTypeBuilder<CrmCampanhaAcaoVendum> builder)
    {
        // With this composite key, rows (5, 7, 9) and (6, 7, 9) are distinct, but inserting (5, 7,
        // 9) a second time violates the key.
        builder.HasKey(e => new { e.IdAtendimentoCarga, e.IdAcaoCampanha, e.IdCrmPfj })
            .HasName("XPK_CRM_CAMPANHA_ACAO_VENDA");

        builder.ToTable("CRM_CAMPANHA_ACAO_VENDA", "LX_CRM");

        // Its column order matches the two-part foreign key below, so lookups by that pair can use
        // this index.
        builder.HasIndex(e => new { e.IdAcaoCampanha, e.IdCrmPfj }, "IX_ID_ACAO_CAMPANHA_ID_CRM_PFJ");

        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmCampanhaAcaoVenda)
            .HasForeignKey(d => d.IdAtendimentoCarga)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__011500B0");

        // The navigation named Id points to a principal keyed by the pair (IdAcaoCampanha,
        // IdCrmPfj); the two columns together reference one principal row.
        builder.HasOne(d => d.Id).WithMany(p => p.CrmCampanhaAcaoVenda)
            .HasForeignKey(d => new { d.IdAcaoCampanha, d.IdCrmPfj })
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO__BC984980");
    }
}
