/*
 * Maps FinReceberFaturaRateio onto LX_FIN.FIN_RECEBER_FATURA_RATEIO with explicit column, index
 * and constraint names. Each row holds a percentage and a value, and it points to its parent
 * FinReceberFatura through IdReceberFatura.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberFaturaRateioMap : IEntityTypeConfiguration<FinReceberFaturaRateio>
{
    public void Configure(EntityTypeBuilder<FinReceberFaturaRateio> builder)
    {
        // The dotted constraint name is stored as one literal name; it is not a schema-qualified
        // reference.
        builder.HasKey(e => e.IdFinReceberFaturaRateio).HasName("PK_LX_FIN.FIN_RECEBER_FATURA_RATEIO");

        builder.ToTable("FIN_RECEBER_FATURA_RATEIO", "LX_FIN");

        // Every index in this table uses fill factor 80.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.HasIndex(e => e.IdReceberFatura, "IX_ID_RECEBER_FATURA").HasFillFactor(80);

        builder.Property(e => e.IdFinReceberFaturaRateio).HasColumnName("ID_FIN_RECEBER_FATURA_RATEIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberFatura).HasColumnName("ID_RECEBER_FATURA");
        // numeric(5, 2) holds values up to 999.99, which covers 100.00.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL");
        // numeric(14, 2) holds values up to 999999999999.99.
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // With ClientSetNull, deleting a tracked account makes EF Core set IdContaFinanceira to
        // null on loaded rows, while the database constraint itself takes no action. Rows that are
        // not loaded therefore block the delete.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinReceberFaturaRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_628ACD72");

        // No OnDelete is set here. EF Core uses cascade if IdReceberFatura is non-nullable and
        // ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdReceberFaturaNavigation).WithMany(p => p.FinReceberFaturaRateios)
            .HasForeignKey(d => d.IdReceberFatura)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_572C965E");
    }
}
