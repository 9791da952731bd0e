/*
 * Maps the payable-document apportionment entity onto LX_FIN.FIN_PAGAR_DOC_RATEIO for Entity
 * Framework Core, setting its key, column names, SQL Server column types, four indexes and two
 * foreign-key relationships. EF Core calls Configure while it builds the model. The table, index
 * and constraint names given here must match the database, since EF uses them in generated SQL and
 * migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarDocRateioMap : IEntityTypeConfiguration<FinPagarDocRateio>
    {
        public void Configure(EntityTypeBuilder<FinPagarDocRateio> builder)
        {
            builder.HasKey(e => e.IdFinPagarDocRateio)
                    .HasName("PK_LX_FIN.FIN_PAGAR_DOC_RATEIO");

            builder.ToTable("FIN_PAGAR_DOC_RATEIO", "LX_FIN");

            // Fill factor 80 is a SQL Server index option that builds leaf pages 80% full, which
            // leaves room for inserts before pages split.
            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdPagarDoc, "IX_ID_PAGAR_DOC")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinPagarDocRateio)
                .HasColumnName("ID_FIN_PAGAR_DOC_RATEIO");

            // SQL Server datetime rounds times to about 3 ms, so finer parts of a DateTime are
            // lost on save.
            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            builder.Property(e => e.IdCentroResultado)
                .HasColumnName("ID_CENTRO_RESULTADO");

            builder.Property(e => e.IdContaFinanceira)
                .HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.IdFilialPfj)
                .HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarDoc)
                .HasColumnName("ID_PAGAR_DOC");

            // numeric(5, 2) holds values up to 999.99 with two decimals.
            builder.Property(e => e.Percentual)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PERCENTUAL");

            builder.Property(e => e.Valor)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR");

            // With ClientSetNull, deleting a tracked financial account makes EF set
            // IdContaFinanceira to null on the loaded apportionment rows; the database does not
            // cascade.
            builder.HasOne(d => d.IdContaFinanceiraNavigation)
                .WithMany(p => p.FinPagarDocRateios)
                .HasForeignKey(d => d.IdContaFinanceira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_DOC_RATE_0F41A426");

            // No OnDelete is given, so EF's convention decides: cascade if IdPagarDoc is required,
            // ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdPagarDocNavigation)
                .WithMany(p => p.FinPagarDocRateios)
                .HasForeignKey(d => d.IdPagarDoc)
                .HasConstraintName("FK_FIN_PAGAR_DOC_RATE_2763671B");
        }
    }
}
