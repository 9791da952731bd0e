/*
 * Maps FinPagarFaturaRateio to LX_FIN.FIN_PAGAR_FATURA_RATEIO. Each row splits a FinPagarFatura by
 * Percentual and Valor across an IdContaFinanceira, an IdCentroResultado and an IdFilialPfj. Each
 * of the four foreign-key columns gets its own index with fill factor 80. Only IdContaFinanceira
 * and IdPagarFatura are tied to related entities, and their delete rules differ.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinPagarFaturaRateioMap : IEntityTypeConfiguration<FinPagarFaturaRateio>
{
    public void Configure(EntityTypeBuilder<FinPagarFaturaRateio> builder)
    {
        builder.HasKey(e => e.IdFinPagarFaturaRateio).HasName("PK_LX_FIN.FIN_PAGAR_FATURA_RATEIO");

        builder.ToTable("FIN_PAGAR_FATURA_RATEIO", "LX_FIN");

        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
            .HasFillFactor(80);

        // IX_ID_FILIAL_PFJ and IX_ID_PAGAR_FATURA also name indexes on FIN_PAGAR_FATURA and
        // FIN_PAGAR_FATURA_NF, which is allowed because SQL Server scopes index names per table.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdPagarFatura, "IX_ID_PAGAR_FATURA")
            .HasFillFactor(80);

        builder.Property(e => e.IdFinPagarFaturaRateio).HasColumnName("ID_FIN_PAGAR_FATURA_RATEIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPagarFatura).HasColumnName("ID_PAGAR_FATURA");
        // numeric(14, 10) keeps ten decimals and four integer digits. For example, a three-way
        // split stores 33.3333333333, and the largest value is 9999.9999999999.
        builder.Property(e => e.Percentual)
            .HasColumnType("numeric(14, 10)")
            .HasColumnName("PERCENTUAL");
        // numeric(14, 2) holds an amount with two decimals, up to 999999999999.99.
        builder.Property(e => e.Valor)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");

        // With ClientSetNull, EF sets IdContaFinanceira to null on loaded rateio rows when their
        // tracked principal is deleted. The database constraint takes no action itself, so rows EF
        // has not loaded still make that delete fail.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinPagarFaturaRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_PAGAR_FATURA_R_15643AED");

        // Unlike the NF mapping's Cascade, no OnDelete is set here, so EF's convention for this
        // FK's nullability decides what happens to rateio rows when their fatura is deleted.
        builder.HasOne(d => d.IdPagarFaturaNavigation).WithMany(p => p.FinPagarFaturaRateios)
            .HasForeignKey(d => d.IdPagarFatura)
            .HasConstraintName("FK_FIN_PAGAR_FATURA_R_B0F02DEB");
    }
}
