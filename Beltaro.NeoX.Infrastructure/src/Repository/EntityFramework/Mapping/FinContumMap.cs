/*
 * Maps FinContum onto table FIN_CONTA in schema LX_FIN: the key, two non-unique indexes, a unique
 * account code per IdBeltaro, the column mappings, and a link from each account to an account type
 * whose FinConta collection lists it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContumMap : IEntityTypeConfiguration<FinContum>
{
    public void Configure(EntityTypeBuilder<FinContum> builder)
    {
        builder.HasKey(e => e.IdContaFinanceira).HasName("XPK_FIN_CONTA");

        builder.ToTable("FIN_CONTA", "LX_FIN");

        builder.HasIndex(e => e.IdContaTipoFinanceira, "IX_ID_CONTA_TIPO_FINANCEIRA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        // The account code is unique per IdBeltaro; the same code may exist under another
        // IdBeltaro.
        builder.HasIndex(e => new { e.IdBeltaro, e.ContaFinanceira }, "XAK1FIN_CONTA").IsUnique();

        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        // ContaFinanceira and DescContaFinanceira are the only required properties, both NOT NULL
        // varchar of at most 25 and 90 characters.
        builder.Property(e => e.ContaFinanceira)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("CONTA_FINANCEIRA");
        builder.Property(e => e.DataSaldoInicialConta)
            .HasColumnType("datetime")
            .HasColumnName("DATA_SALDO_INICIAL_CONTA");
        builder.Property(e => e.DescContaFinanceira)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_CONTA_FINANCEIRA");
        builder.Property(e => e.IdContaTipoFinanceira).HasColumnName("ID_CONTA_TIPO_FINANCEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaIntegracaoLoja).HasColumnName("INDICA_INTEGRACAO_LOJA");
        builder.Property(e => e.IndicaSaldoDashboard).HasColumnName("INDICA_SALDO_DASHBOARD");
        // numeric(14, 2) allows 12 integer digits, so 999999999999.99 is the largest opening
        // balance that fits.
        builder.Property(e => e.SaldoInicialConta)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("SALDO_INICIAL_CONTA");

        // ClientSetNull nulls IdContaTipoFinanceira only on tracked accounts when their account
        // type is deleted. The constraint itself takes no action, so untracked accounts block the
        // delete. IdMatrizContabilPfj is indexed but has no relationship configured here.
        builder.HasOne(d => d.IdContaTipoFinanceiraNavigation).WithMany(p => p.FinConta)
            .HasForeignKey(d => d.IdContaTipoFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_CONTA_69BC3AC3");
    }
}
