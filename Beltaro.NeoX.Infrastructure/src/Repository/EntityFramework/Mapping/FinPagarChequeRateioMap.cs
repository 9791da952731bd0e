/*
 * Maps FinPagarChequeRateio to LX_FIN.FIN_PAGAR_CHEQUE_RATEIO for EF Core. It sets the key, four
 * indexes with fill factor 80, the column types, and foreign keys to the cheque and the
 * financial-account entity. IdCentroResultado and IdFilialPfj are indexed, but this configuration
 * gives them no relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarChequeRateioMap : IEntityTypeConfiguration<FinPagarChequeRateio>
{
    public void Configure(EntityTypeBuilder<FinPagarChequeRateio> builder)
    {
        builder.HasKey(e => e.IdFinPagarChequeRateio).HasName("PK_dbo.FIN_PAGAR_CHEQUE_RATEIO");

        builder.ToTable("FIN_PAGAR_CHEQUE_RATEIO", "LX_FIN");

        // Fill factor 80 leaves about 20% of each leaf page free when SQL Server builds the index,
        // which reduces page splits as rows are added; the three indexes below use the same
        // setting.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdPagarCheque, "IX_ID_PAGAR_CHEQUE")
            .HasFillFactor(80);

        builder.Property(e => e.IdFinPagarChequeRateio)
            .HasColumnName("ID_FIN_PAGAR_CHEQUE_RATEIO");
        // datetime keeps the time of day, unlike the date column used for DataMov in the movement
        // mapping.
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarCheque).HasColumnName("ID_PAGAR_CHEQUE");
        // numeric(5, 2) holds values up to 999.99, which covers 100.00 with two decimals.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL");
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // ClientSetNull nulls IdContaFinanceira only on rows EF is tracking when the account is
        // deleted; the database itself takes no action.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinPagarChequeRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_R_A2005257");

        builder.HasOne(d => d.IdPagarChequeNavigation).WithMany(p => p.FinPagarChequeRateios)
            .HasForeignKey(d => d.IdPagarCheque)
            .HasConstraintName("FK_FIN_PAGAR_CHEQUE_R_6EB58B22");
    }
}
