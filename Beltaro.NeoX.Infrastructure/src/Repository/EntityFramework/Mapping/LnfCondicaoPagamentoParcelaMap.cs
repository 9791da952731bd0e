/*
 * Maps the installment rows of a payment condition to LNF_CONDICAO_PAGAMENTO_PARCELA in schema
 * LX_LNF. Each row points to its parent condition through IdCondicaoPagamento, and Parcela,
 * DiasParcela and PorcParcela get server defaults of zero.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfCondicaoPagamentoParcelaMap : IEntityTypeConfiguration<LnfCondicaoPagamentoParcela>
{
    public void Configure(EntityTypeBuilder<LnfCondicaoPagamentoParcela> builder)
    {
        // No IsClustered call, so SQL Server's default makes this primary key clustered.
        builder.HasKey(e => e.IdCondicaoPagamentoParcela).HasName("XPK_LNF_CONDICAO_PAGAMENTO_PARCELA");

        builder.ToTable("LNF_CONDICAO_PAGAMENTO_PARCELA", "LX_LNF");

        // Indexing the parent key speeds loading all installments of one condition.
        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.Property(e => e.IdCondicaoPagamentoParcela).HasColumnName("ID_CONDICAO_PAGAMENTO_PARCELA");
        builder.Property(e => e.DiasParcela)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_PARCELA");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Parcela)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELA");
        // Same numeric(13, 10) range as the parent's percentages: at most 999.9999999999.
        builder.Property(e => e.PorcParcela)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_PARCELA");

        // ClientSetNull makes the database constraint take no action on delete. When a tracked
        // parent is deleted, EF nulls IdCondicaoPagamento on its tracked installments before
        // saving, which needs that property to be nullable. Untracked installments still pointing
        // at the parent make the delete fail in the database.
        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.LnfCondicaoPagamentoParcelas)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_A68A8E3A");
    }
}
