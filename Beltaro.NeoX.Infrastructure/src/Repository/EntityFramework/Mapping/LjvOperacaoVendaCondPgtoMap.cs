/*
 * Maps the LjvOperacaoVendaCondPgto entity onto table LJV_OPERACAO_VENDA_COND_PGTO in schema
 * LX_LJV. It sets the key, indexes, column names and the two foreign keys, to the payment
 * condition and to the sale operation. EF Core runs Configure when this configuration is applied
 * while the model is built, so every name given here has to match the existing database object.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvOperacaoVendaCondPgtoMap : IEntityTypeConfiguration<LjvOperacaoVendaCondPgto>
{
    public void Configure(EntityTypeBuilder<LjvOperacaoVendaCondPgto> builder)
    {
        builder.HasKey(e => e.IdLjvOperacaoVendaCondPgto).HasName("XPK_LJV_OPERACAO_VENDA_COND_PGTO");

        builder.ToTable("LJV_OPERACAO_VENDA_COND_PGTO", "LX_LJV");

        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        builder.Property(e => e.IdLjvOperacaoVendaCondPgto).HasColumnName("ID_LJV_OPERACAO_VENDA_COND_PGTO");
        // numeric(5, 2) stores at most 999.99, with two decimals; the SQL default of 0 fills the
        // column when an insert leaves it out.
        builder.Property(e => e.DescontoFormaPgto)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("DESCONTO_FORMA_PGTO")
            .HasDefaultValueSql("((0))");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // With ClientSetNull, deleting the payment condition clears IdCondicaoPagamento only on
        // rows the context is tracking; the database constraint does not cascade.
        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.LjvOperacaoVendaCondPgtos)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_27DE6666");

        // OnDelete is left unset here, so EF Core's default applies, which depends on whether
        // IdOperacaoVenda is nullable.
        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.LjvOperacaoVendaCondPgtos)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_53CC50D3");
    }
}
