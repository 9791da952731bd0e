/*
 * Maps cheque rateio rows onto LX_FIN.FIN_RECEBER_CHEQUE_RATEIO, each holding a percentage and a
 * value for one cheque. Only the links to the cheque and to the financial account are configured
 * as relationships. IdCentroResultado and IdFilialPfj are plain indexed columns with no
 * navigation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberChequeRateioMap : IEntityTypeConfiguration<FinReceberChequeRateio>
{
    public void Configure(EntityTypeBuilder<FinReceberChequeRateio> builder)
    {
        // The constraint name contains the schema and a dot as literal characters, as it exists in
        // the database.
        builder.HasKey(e => e.IdFinReceberChequeRateio).HasName("PK_LX_FIN.FIN_RECEBER_CHEQUE_RATEIO");

        builder.ToTable("FIN_RECEBER_CHEQUE_RATEIO", "LX_FIN");

        // HasFillFactor(80) is a SQL Server option that builds index pages 80% full, leaving 20%
        // free so inserts cause fewer page splits; all four indexes here use it.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.HasIndex(e => e.IdReceberCheque, "IX_ID_RECEBER_CHEQUE").HasFillFactor(80);

        builder.Property(e => e.IdFinReceberChequeRateio).HasColumnName("ID_FIN_RECEBER_CHEQUE_RATEIO");
        // SQL Server datetime is accurate to about 3.33 ms, so finer parts of DataReferencia are
        // rounded when stored.
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberCheque).HasColumnName("ID_RECEBER_CHEQUE");
        // numeric(5, 2) tops out at 999.99, so a percentage of 100.00 fits but 1000 would fail on
        // save.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL");
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // ClientSetNull only nulls IdContaFinanceira on tracked rateio rows when the account is
        // deleted; the constraint itself takes no action in the database.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinReceberChequeRateios)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasForeignKey(d => d.IdContaFinanceira)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_495BCD4B");

        // No OnDelete here, so the delete behaviour follows EF's default for the nullability of
        // IdReceberCheque.
        builder.HasOne(d => d.IdReceberChequeNavigation).WithMany(p => p.FinReceberChequeRateios)
            .HasForeignKey(d => d.IdReceberCheque)
            .HasConstraintName("FK_FIN_RECEBER_CHEQUE_B1A199F4");
    }
}
