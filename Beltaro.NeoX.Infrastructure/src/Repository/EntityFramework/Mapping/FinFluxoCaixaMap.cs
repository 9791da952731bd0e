/*
 * Configures the Entity Framework Core mapping of FinFluxoCaixa: its key, table, column names, a
 * required non-Unicode description of at most 90 characters, and a database default for
 * FatorValores.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFluxoCaixaMap : IEntityTypeConfiguration<FinFluxoCaixa>
{
    public void Configure(EntityTypeBuilder<FinFluxoCaixa> builder)
    {
        builder.HasKey(e => e.IdFluxoCaixa).HasName("XPK_FIN_FLUXO_CAIXA");

        builder.ToTable("FIN_FLUXO_CAIXA", "LX_FIN");

        builder.Property(e => e.IdFluxoCaixa).HasColumnName("ID_FLUXO_CAIXA");
        builder.Property(e => e.DescFluxoCaixa)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_FLUXO_CAIXA");
        // When FatorValores holds its CLR default (for example 0), EF leaves the column out of the
        // insert, so the database stores 1 instead.
        builder.Property(e => e.FatorValores).HasDefaultValueSql("((1))").HasColumnName("FATOR_VALORES");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}
