/*
 * Maps the installment rows of a payment condition onto table LJV_CONDICAO_PAGAMENTO_PARCELA in
 * schema LX_LJV. Each row is linked to its condition, to a card administrator and to a payment
 * type. The link to the condition uses the LjvCondicaoPagamentoParcelas collection, which is the
 * one-to-many side of the condition entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCondicaoPagamentoParcelaMap : IEntityTypeConfiguration<Entity.LjvCondicaoPagamentoParcela>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCondicaoPagamentoParcela> builder)
    {
        // The named key constraint follows the same naming pattern as the condition table.
        builder.HasKey(e => e.IdCondicaoPagamentoParcela).HasName("XPK_LJV_CONDICAO_PAGAMENTO_PARCELA");

        builder.ToTable("LJV_CONDICAO_PAGAMENTO_PARCELA", "LX_LJV");

        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        // Looking up the installments of one condition goes through this index.
        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        builder.Property(e => e.IdCondicaoPagamentoParcela)
            .HasColumnName("ID_CONDICAO_PAGAMENTO_PARCELA");
        // A value left at its CLR default is stored as 0 by the database default.
        builder.Property(e => e.DiasDaData)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_DA_DATA");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.Parcela)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELA");
        // Porcentagem has no database default and holds at most 999.9999999999.
        builder.Property(e => e.Porcentagem)
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORCENTAGEM");

        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvCondicaoPagamentoParcelas)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_8DB9457F");

        // This is the only link between the two tables in this document, and it fills the
        // condition's installment collection.
        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.LjvCondicaoPagamentoParcelas)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_5FA152A5");

        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvCondicaoPagamentoParcelas)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_A431B074");
    }
}
