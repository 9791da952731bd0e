/*
 * Maps CrmFidLancamentoSubtraco to LX_CRM.CRM_FID_LANCAMENTO_SUBTRACOES, a table keyed by
 * IdFidLancamentoSubtracao and IdFidLancamentoPonto that also carries PontosSubtraidos and
 * DataAtual. Both key columns are foreign keys, and each has its own navigation collection on the
 * principal side.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidLancamentoSubtracoMap : IEntityTypeConfiguration<CrmFidLancamentoSubtraco>
{
    public void Configure(EntityTypeBuilder<CrmFidLancamentoSubtraco> builder)
    {
        // Composite key: any (IdFidLancamentoSubtracao, IdFidLancamentoPonto) pair can appear only
        // once, so inserting the same pair twice fails.
        builder.HasKey(e => new { e.IdFidLancamentoSubtracao, e.IdFidLancamentoPonto }).HasName("XPK_CRM_FID_LANCAMENTO_SUBTRACOES");

        builder.ToTable("CRM_FID_LANCAMENTO_SUBTRACOES", "LX_CRM");

        // The key leads with IdFidLancamentoSubtracao, so this separate index serves lookups by
        // IdFidLancamentoPonto alone.
        builder.HasIndex(e => e.IdFidLancamentoPonto, "IX_ID_FID_LANCAMENTO_PONTO");

        builder.HasIndex(e => e.IdFidLancamentoSubtracao, "IX_ID_FID_LANCAMENTO_SUBTRACAO");

        builder.Property(e => e.IdFidLancamentoSubtracao).HasColumnName("ID_FID_LANCAMENTO_SUBTRACAO");
        builder.Property(e => e.IdFidLancamentoPonto).HasColumnName("ID_FID_LANCAMENTO_PONTO");
        builder.Property(e => e.DataAtual)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.PontosSubtraidos).HasColumnName("PONTOS_SUBTRAIDOS");

        // Both relationships use ClientSetNull, and their columns are also part of the key. The
        // database won't cascade, so rows here must be removed before a referenced row can be
        // deleted.
        builder.HasOne(d => d.IdFidLancamentoPontoNavigation).WithMany(p => p.CrmFidLancamentoSubtracoIdFidLancamentoPontoNavigations)
            .HasForeignKey(d => d.IdFidLancamentoPonto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_2A0595A8");

        builder.HasOne(d => d.IdFidLancamentoSubtracaoNavigation).WithMany(p => p.CrmFidLancamentoSubtracoIdFidLancamentoSubtracaoNavigations)
            .HasForeignKey(d => d.IdFidLancamentoSubtracao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_LANCAMENTO_A995C297");
    }
}
