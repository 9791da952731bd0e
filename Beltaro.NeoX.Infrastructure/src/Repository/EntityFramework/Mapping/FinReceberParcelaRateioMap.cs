/*
 * Maps FinReceberParcelaRateio to FIN_RECEBER_PARCELA_RATEIO in LX_FIN, where each row ties a
 * FinReceberParcela to an IdContaFinanceira, IdCentroResultado and IdFilialPfj with a Percentual
 * and a Valor. Configure names the key and columns, builds four indexes and links each row to its
 * financial account and its parcela.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberParcelaRateioMap : IEntityTypeConfiguration<FinReceberParcelaRateio>
{
    public void Configure(EntityTypeBuilder<FinReceberParcelaRateio> builder)
    {
        builder.HasKey(e => e.IdFinReceberParcelaRateio).HasName("PK_LX_FIN.FIN_RECEBER_PARCELA_RATEIO");

        builder.ToTable("FIN_RECEBER_PARCELA_RATEIO", "LX_FIN");

        // HasFillFactor comes from the SQL Server provider and fills index leaf pages only to 80%
        // when an index is built or rebuilt, leaving room for inserts before pages split.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA").HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(80);

        builder.HasIndex(e => e.IdReceberParcela, "IX_ID_RECEBER_PARCELA").HasFillFactor(80);

        builder.Property(e => e.IdFinReceberParcelaRateio).HasColumnName("ID_FIN_RECEBER_PARCELA_RATEIO");
        builder.Property(e => e.DataReferencia).HasColumnName("DATA_REFERENCIA").HasColumnType("datetime");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberParcela).HasColumnName("ID_RECEBER_PARCELA");
        // numeric(5, 2) allows at most 999.99 with two decimals, so a third of the total is stored
        // as 33.33.
        builder.Property(e => e.Percentual).HasColumnName("PERCENTUAL").HasColumnType("numeric(5, 2)");
        builder.Property(e => e.Valor).HasColumnName("VALOR").HasColumnType("numeric(14, 2)");

        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinReceberParcelaRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_PARCEL_6DC43DD0");

        // Without OnDelete, EF Core's convention applies: cascade if IdReceberParcela is required,
        // or ClientSetNull if it is nullable, unlike the explicit rule on the account link above.
        builder.HasOne(d => d.IdReceberParcelaNavigation).WithMany(p => p.FinReceberParcelaRateios)
            .HasForeignKey(d => d.IdReceberParcela)
            .HasConstraintName("FK_FIN_RECEBER_PARCEL_AA507B90");
    }
}
