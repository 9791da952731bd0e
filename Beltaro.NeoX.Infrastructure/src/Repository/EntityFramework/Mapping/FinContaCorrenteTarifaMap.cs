/*
 * Maps rows of LX_FIN.FIN_CONTA_CORRENTE_TARIFA into the EF Core model, naming the key, indexes,
 * columns and foreign-key constraints to match the existing schema. Configure only records
 * metadata on the builder, which EF Core reads when it builds the model. The two relationships at
 * the end tie each row to the principals behind IdContaFinanceira and IdContaFinanceiraTarifa.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContaCorrenteTarifaMap : IEntityTypeConfiguration<FinContaCorrenteTarifa>
{
    public void Configure(EntityTypeBuilder<FinContaCorrenteTarifa> builder)
    {
        builder.HasKey(e => e.IdContaCorrenteTarifa).HasName("XPK_FIN_CONTA_CORRENTE_TARIFA");

        builder.ToTable("FIN_CONTA_CORRENTE_TARIFA", "LX_FIN");

        // Each foreign-key column gets its own named index, so lookups by that key need not scan
        // the table.
        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.HasIndex(e => e.IdContaFinanceiraTarifa, "IX_ID_CONTA_FINANCEIRA_TARIFA");

        builder.HasIndex(e => e.IdOperacaoFinalidadeDocumento, "IX_ID_OPERACAO_FINALIDADE_DOCUMENTO");

        builder.HasIndex(e => e.IdOperacaoFinalidadeTarifa, "IX_ID_OPERACAO_FINALIDADE_TARIFA");

        builder.Property(e => e.IdContaCorrenteTarifa).HasColumnName("ID_CONTA_CORRENTE_TARIFA");
        builder.Property(e => e.DescContaCorrenteTarifa)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_CONTA_CORRENTE_TARIFA");
        // EF Core leaves this column out of an INSERT when the property holds its CLR default, so
        // the database default of zero fills it.
        builder.Property(e => e.DiaVencimento).HasDefaultValueSql("((0))").HasColumnName("DIA_VENCIMENTO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdContaFinanceiraTarifa).HasColumnName("ID_CONTA_FINANCEIRA_TARIFA");
        builder.Property(e => e.IdOperacaoFinalidadeDocumento).HasColumnName("ID_OPERACAO_FINALIDADE_DOCUMENTO");
        builder.Property(e => e.IdOperacaoFinalidadeTarifa).HasColumnName("ID_OPERACAO_FINALIDADE_TARIFA");
        builder.Property(e => e.UltimaGeracao).HasColumnType("datetime").HasColumnName("ULTIMA_GERACAO");
        // numeric(14, 2) holds 12 integer and 2 decimal digits, and SQL Server rounds extra
        // decimals, so 10.555 is stored as 10.56.
        builder.Property(e => e.ValorTarifa).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_TARIFA");

        // With no OnDelete here, EF Core's convention applies: cascade when IdContaFinanceira is
        // non-nullable, client set-null when it is nullable.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinContaCorrenteTarifas)
            .HasForeignKey(d => d.IdContaFinanceira)
            .HasConstraintName("FK_FIN_CONTA_CORRENTE_93DF8606");

        // ClientSetNull makes EF Core null IdContaFinanceiraTarifa only on dependents it is
        // tracking when the principal is deleted; the database constraint does not cascade, so the
        // delete fails while untracked rows still reference it.
        builder.HasOne(d => d.IdContaFinanceiraTarifaNavigation).WithMany(p => p.FinContaCorrenteTarifas)
            .HasForeignKey(d => d.IdContaFinanceiraTarifa)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_CONTA_CORRENTE_0CB86838");
    }

}
