/*
 * Maps rows pairing IdContaFinanceira with IdFilialPfj onto LX_FIN.FIN_CONTA_FILIAL, with an index
 * on each of the two columns. Only the IdContaFinanceira side gets a configured relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContaFilialMap : IEntityTypeConfiguration<FinContaFilial>
{
    public void Configure(EntityTypeBuilder<FinContaFilial> builder)
    {
        builder.HasKey(e => e.IdContaFilial).HasName("XPK_FIN_CONTA_FILIAL");

        builder.ToTable("FIN_CONTA_FILIAL", "LX_FIN");

        builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.Property(e => e.IdContaFilial).HasColumnName("ID_CONTA_FILIAL");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaIntegracaoLoja).HasColumnName("INDICA_INTEGRACAO_LOJA");

        // With no OnDelete, EF Core's convention decides: cascade if IdContaFinanceira is
        // non-nullable, client set-null otherwise. The account's FinContaFilials collection is the
        // inverse navigation.
        builder.HasOne(d => d.IdContaFinanceiraNavigation).WithMany(p => p.FinContaFilials)
            .HasForeignKey(d => d.IdContaFinanceira)
            .HasConstraintName("FK_FIN_CONTA_FILIAL_F557DE7A");
    }

}
