/*
 * Maps the LjvCondicaoPagamentoLimiteLoja entity onto table
 * LX_LJV.LJV_CONDICAO_PAGAMENTO_LIMITE_LOJA. Each row ties a payment condition, an ID_MELRAVIA
 * group and a store to minimum and maximum installment counts and amounts, plus an INATIVO flag.
 * Configure sets the key, three single-column indexes, the column names and zero defaults, and one
 * named foreign key per parent.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCondicaoPagamentoLimiteLojaMap : IEntityTypeConfiguration<LjvCondicaoPagamentoLimiteLoja>
    {
        public void Configure(EntityTypeBuilder<LjvCondicaoPagamentoLimiteLoja> builder)
        {

            builder.HasKey(e => e.IdLjvCondicaoPagamentoLimiteLoja)
            .HasName("XPK_LJV_CONDICAO_PAGAMENTO_LIMITE_LOJA");

            builder.ToTable("LJV_CONDICAO_PAGAMENTO_LIMITE_LOJA", "LX_LJV");

            // No unique index is declared, so the model allows several rows with the same payment
            // condition, group and store.
            builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.Property(e => e.IdLjvCondicaoPagamentoLimiteLoja)
                .HasColumnName("ID_LJV_CONDICAO_PAGAMENTO_LIMITE_LOJA");

            builder.Property(e => e.IdCondicaoPagamento)
                .HasColumnName("ID_CONDICAO_PAGAMENTO");

            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");

            // ID_BELTARO is mapped to a column only. It has no index and no relationship here.
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            // INATIVO has no database default, so whatever value the entity carries on insert is
            // written.
            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");

            // The same zero-default rule applies to both installment limits: a CLR default value
            // on insert is left out, and the database stores 0.
            builder.Property(e => e.ParcelasMaximo)
                .HasDefaultValueSql("((0))")
                .HasColumnName("PARCELAS_MAXIMO");

            builder.Property(e => e.ParcelasMinimo)
                .HasDefaultValueSql("((0))")
                .HasColumnName("PARCELAS_MINIMO");

            // numeric(14, 2) allows amounts up to 999,999,999,999.99. An insert with the CLR
            // default lets the database store 0, and the same holds for ValorMinimo.
            builder.Property(e => e.ValorMaximo)
                .HasColumnType("numeric(14, 2)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("VALOR_MAXIMO");

            builder.Property(e => e.ValorMinimo)
                .HasColumnType("numeric(14, 2)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("VALOR_MINIMO");

            builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.LjvCondicaoPagamentoLimiteLojas)
                .HasForeignKey(d => d.IdCondicaoPagamento)
                .HasConstraintName("FK_LJV_CONDICAO_PAGAM_5884B153");

            // ClientSetNull nulls IdMelravia only on tracked entities. Deleting the group in the
            // database while rows still reference it is rejected by the constraint.
            builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvCondicaoPagamentoLimiteLojas)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_CONDICAO_PAGAM_93D0CEE5");

            // No OnDelete is given for this link or the payment condition link, so their delete
            // behaviour follows EF Core's convention for the foreign key's nullability.
            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvCondicaoPagamentoLimiteLojas)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_CONDICAO_PAGAM_1C1C30A6");
        }
    }
}
