/*
 * Maps FinAvisoDebitoRateio to LX_FIN.FIN_AVISO_DEBITO_RATEIO, setting key and index names, SQL
 * column types, and foreign keys to the parent aviso and to the conta financeira. Configure only
 * describes schema for the model and reads or writes no rows.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinAvisoDebitoRateioMap : IEntityTypeConfiguration<FinAvisoDebitoRateio>
{
    public void Configure(EntityTypeBuilder<FinAvisoDebitoRateio> builder)
    {
        builder.HasKey(e => e.IdFinAvisoDebitoRateio).HasName("PK_LX_FIN.FIN_AVISO_DEBITO_RATEIO");

        builder.ToTable("FIN_AVISO_DEBITO_RATEIO", schema: "LX_FIN");

        // Fill factor 80 leaves about a fifth of each leaf page empty when the index is built, so
        // inserts cause fewer page splits; HasFillFactor is a SQL Server provider setting.
        builder.HasIndex(e => e.IdAvisoDebito, "IX_ID_AVISO_DEBITO").HasFillFactor(80);
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);
        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(80);
        // IdCentroResultado and IdFilialPfj get indexes only; this map configures no relationship
        // for them.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.Property(e => e.IdFinAvisoDebitoRateio).HasColumnName("ID_FIN_AVISO_DEBITO_RATEIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdAvisoDebito).HasColumnName("ID_AVISO_DEBITO");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(5, 2) keeps two decimals and at most three integer digits, so the largest
        // Percentual it can store is 999.99.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL");
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // No OnDelete is given, so EF Core picks the delete behavior by convention from whether
        // IdAvisoDebito is nullable.
        builder.HasOne(d => d.IdAvisoDebitoNavigation).WithMany(p => p.FinAvisoDebitoRateios)
            .HasForeignKey(d => d.IdAvisoDebito)
            .HasConstraintName("FK_FIN_AVISO_DEBITO_R_B13E9F0A");

        // ClientSetNull: deleting a tracked conta financeira makes EF null IdContaFinanceira on
        // loaded rateios, while the database constraint itself takes no action.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinAvisoDebitoRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_AVISO_DEBITO_R_DC12509B");
    }
}
