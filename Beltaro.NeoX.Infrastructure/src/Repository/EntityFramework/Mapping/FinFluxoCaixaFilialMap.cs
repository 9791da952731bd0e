/*
 * Configures how Entity Framework Core maps FinFluxoCaixaFilial: its key, table and schema, two
 * single-column indexes, explicit column names, and a many-to-one link to FinFluxoCaixa through
 * IdFluxoCaixa. Configure only describes the model and takes effect once it is applied to a
 * ModelBuilder.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFluxoCaixaFilialMap : IEntityTypeConfiguration<FinFluxoCaixaFilial>
{
    public void Configure(EntityTypeBuilder<FinFluxoCaixaFilial> builder)
    {
        builder.HasKey(e => e.IdFluxoCaixaFilial).HasName("XPK_FIN_FLUXO_CAIXA_FILIAL");

        builder.ToTable("FIN_FLUXO_CAIXA_FILIAL", "LX_FIN");

        // IdFilialPfj is indexed but has no relationship configured here, so this map treats it as
        // a plain column.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdFluxoCaixa, "IX_ID_FLUXO_CAIXA");

        builder.Property(e => e.IdFluxoCaixaFilial).HasColumnName("ID_FLUXO_CAIXA_FILIAL");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdFluxoCaixa).HasColumnName("ID_FLUXO_CAIXA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.HasOne(d => d.IdFluxoCaixaNavigation).WithMany(p => p.FinFluxoCaixaFilials)
            .HasForeignKey(d => d.IdFluxoCaixa)
            .HasConstraintName("FK_FIN_FLUXO_CAIXA_FI_A7BB6708");
    }
}
