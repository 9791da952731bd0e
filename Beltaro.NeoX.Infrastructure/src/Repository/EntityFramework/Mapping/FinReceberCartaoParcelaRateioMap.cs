/*
 * Maps FinReceberCartaoParcelaRateio rows in LX_FIN.FIN_RECEBER_CARTAO_PARCELA_RATEIO. Each row
 * carries a Percentual and a Valor for a parcela, together with IdCentroResultado,
 * IdContaFinanceira and IdFilialPfj. Only the links to IdContaFinanceira and to the parcela are
 * configured as relationships; IdCentroResultado and IdFilialPfj are mapped as plain indexed
 * columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberCartaoParcelaRateioMap : IEntityTypeConfiguration<FinReceberCartaoParcelaRateio>
{
    public void Configure(EntityTypeBuilder<FinReceberCartaoParcelaRateio> builder)
    {
        builder.HasKey(e => e.IdFinReceberCartaoParcelaRateio).HasName("PK_LX_FIN.FIN_RECEBER_CARTAO_PARCELA_RATEIO");

        builder.ToTable("FIN_RECEBER_CARTAO_PARCELA_RATEIO", "LX_FIN");

        // A fill factor of 80 leaves about 20% of each leaf page free at build or rebuild time.
        // That is more room than the 95 used on the parcela table's indexes.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdFinReceberCartaoParcela, "IX_ID_FIN_RECEBER_CARTAO_PARCELA")
            .HasFillFactor(80);

        builder.Property(e => e.IdFinReceberCartaoParcelaRateio).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA_RATEIO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdCentroResultado)
            .HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdContaFinanceira)
            .HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj)
            .HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdFinReceberCartaoParcela).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(5, 2) allows values up to 999.99 with two decimals, for example 33.33.
        builder.Property(e => e.Percentual).HasColumnType("numeric(5, 2)").HasColumnName("PERCENTUAL");
        builder.Property(e => e.Valor).HasColumnType("numeric(14, 2)").HasColumnName("VALOR");

        // ClientSetNull means that deleting the referenced financial account does not cascade in
        // the database, and EF nulls IdContaFinanceira only on tracked rateio rows.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinReceberCartaoParcelaRateios)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_RECEBER_CARTAO_7D592FA8");

        // Without OnDelete, delete behavior for this link follows EF Core's convention, which
        // depends on whether IdFinReceberCartaoParcela is nullable.
        builder.HasOne(d => d.IdFinReceberCartaoParcelaNavigation).WithMany(p => p.FinReceberCartaoParcelaRateios)
            .HasForeignKey(d => d.IdFinReceberCartaoParcela)
            .HasConstraintName("FK_FIN_RECEBER_CARTAO_B5C6CFAB");
    }
}
