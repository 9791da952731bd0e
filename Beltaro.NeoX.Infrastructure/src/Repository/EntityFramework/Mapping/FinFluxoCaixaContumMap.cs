/*
 * Maps the link between a cash flow and a financial account onto LX_FIN.FIN_FLUXO_CAIXA_CONTA,
 * with one relationship to each parent and an index on each foreign key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFluxoCaixaContumMap : IEntityTypeConfiguration<FinFluxoCaixaContum>
{
    public void Configure(EntityTypeBuilder<FinFluxoCaixaContum> builder)
    {
        builder.HasKey(e => e.IdFluxoCaixaConta).HasName("XPK_FIN_FLUXO_CAIXA_CONTA");

        builder.ToTable("FIN_FLUXO_CAIXA_CONTA", "LX_FIN");

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.HasIndex(e => e.IdFluxoCaixa, "IX_ID_FLUXO_CAIXA");

        builder.Property(e => e.IdFluxoCaixaConta).HasColumnName("ID_FLUXO_CAIXA_CONTA");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFluxoCaixa).HasColumnName("ID_FLUXO_CAIXA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // ClientSetNull means deleting a tracked account nulls IdContaFinanceira only on links EF
        // has loaded, with no cascade in the database.
        builder.HasOne(d => d.IdContaFinanceiraNavigation)
            .WithMany(p => p.FinFluxoCaixaConta)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_FLUXO_CAIXA_CO_AC4DB2A3");

        // No OnDelete is set here, so EF's convention applies: it cascades if IdFluxoCaixa is
        // non-nullable and uses ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdFluxoCaixaNavigation)
            .WithMany(p => p.FinFluxoCaixaConta)
            .HasForeignKey(d => d.IdFluxoCaixa)
            .HasConstraintName("FK_FIN_FLUXO_CAIXA_CO_92C15690");
    }
}
