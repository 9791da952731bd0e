/*
 * Maps FinPagarParcelaRateio onto LX_FIN.FIN_PAGAR_PARCELA_RATEIO. It sets the key, four indexes
 * on the reference columns, the column names and types, and two many-to-one links: one to a
 * parcela and one through IdContaFinanceiraNavigation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinPagarParcelaRateioMap : IEntityTypeConfiguration<FinPagarParcelaRateio>
    {
        public void Configure(EntityTypeBuilder<FinPagarParcelaRateio> builder)
        {
            builder.HasKey(e => e.IdFinPagarParcelaRateio).HasName("PK_LX_FIN.FIN_PAGAR_PARCELA_RATEIO");

            builder.ToTable("FIN_PAGAR_PARCELA_RATEIO", "LX_FIN");

            // HasFillFactor(80) is specific to SQL Server. Index pages are built 80% full, leaving
            // a fifth free for later inserts before pages split. The setting applies only when the
            // index is created or rebuilt.
            builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdPagarParcela, "IX_ID_PAGAR_PARCELA")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinPagarParcelaRateio).HasColumnName("ID_FIN_PAGAR_PARCELA_RATEIO");

            builder.Property(e => e.DataReferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REFERENCIA");

            builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");

            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPagarParcela).HasColumnName("ID_PAGAR_PARCELA");

            // numeric(14, 10) keeps 10 decimals but only 4 digits before the point, so Percentual
            // tops out at 9999.9999999999.
            builder.Property(e => e.Percentual)
                .HasColumnType("numeric(14, 10)")
                .HasColumnName("PERCENTUAL");

            builder.Property(e => e.Valor)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR");

            // With ClientSetNull, deleting the referenced account row makes EF Core set
            // IdContaFinanceira to null on tracked rateio rows, while the database constraint does
            // not cascade.
            builder.HasOne(d => d.IdContaFinanceiraNavigation)
                .WithMany(p => p.FinPagarParcelaRateios)
                .HasForeignKey(d => d.IdContaFinanceira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA__E5A18F56");

            // No OnDelete is given here, so EF Core's convention decides: cascade if
            // IdPagarParcela is non-nullable, ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdPagarParcelaNavigation)
                .WithMany(p => p.FinPagarParcelaRateios)
                .HasForeignKey(d => d.IdPagarParcela)
                .HasConstraintName("FK_FIN_PAGAR_PARCELA__8785457C");
        }    
    }
}
