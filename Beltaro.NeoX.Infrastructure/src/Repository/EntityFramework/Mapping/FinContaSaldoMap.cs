/*
 * Maps account balances to FIN_CONTA_SALDO in schema LX_FIN when EF Core builds the model. Rows
 * are keyed by branch, account and date, hold credit and debit movement amounts, and link to their
 * account by foreign key.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

public class FinContaSaldoMap : IEntityTypeConfiguration<FinContaSaldo>
{
    public void Configure(EntityTypeBuilder<FinContaSaldo> builder)
    {
        // With key order branch, account, date, the key's index serves queries that start with the
        // branch. The indexes below cover filtering by account or by date alone.
        builder.HasKey(e => new { e.IdFilialPfj, e.IdContaFinanceira, e.DataSaldo }).HasName("XPK_FIN_CONTA_SALDO");

        builder.ToTable("FIN_CONTA_SALDO", "LX_FIN");

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.DataSaldo, "XIE1_FIN_CONTA_SALDO");

        builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdContaFinanceira)
            .HasColumnName("ID_CONTA_FINANCEIRA");
        // The date type keeps no time of day, so the key allows one row per branch and account per
        // day.
        builder.Property(e => e.DataSaldo)
            .HasColumnType("date")
            .HasColumnName("DATA_SALDO");
        builder.Property(e => e.CreditoMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("CREDITO_MOV");
        builder.Property(e => e.CreditoMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("CREDITO_MOV_PADRAO");
        builder.Property(e => e.DebitoMov)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("DEBITO_MOV");
        builder.Property(e => e.DebitoMovPadrao)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("DEBITO_MOV_PADRAO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

        // ClientSetNull makes EF clear the foreign key on tracked balances when their account is
        // deleted, instead of relying on a database cascade.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinContaSaldos)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_CONTA_SALDO_5AB1EA2C");
    }
}
