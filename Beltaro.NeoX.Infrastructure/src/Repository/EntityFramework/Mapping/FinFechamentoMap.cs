/*
 * Maps the closing entity onto LX_FIN.FIN_FECHAMENTO and declares the unique key over its tenant,
 * branch and closing type.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFechamentoMap : IEntityTypeConfiguration<FinFechamento>
{
    public void Configure(EntityTypeBuilder<FinFechamento> builder)
    {
        builder.HasKey(e => e.IdFechamento).HasName("PK_LX_FIN.FIN_FECHAMENTO");

        builder.ToTable("FIN_FECHAMENTO", "LX_FIN");

        // Allows only one row per combination of IdBeltaro, IdFilialPfj and LxTipoFechamento, so a
        // second insert with the same three values fails. A fill factor of 80 leaves a fifth of
        // each index page free.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.LxTipoFechamento }, "AK_FIN_FECHAMENTO_FINANCEIRO")
            .IsUnique()
            .HasFillFactor(80);

        builder.Property(e => e.IdFechamento).HasColumnName("ID_FECHAMENTO");
        builder.Property(e => e.DataFechamento)
            .HasColumnType("date")
            .HasColumnName("DATA_FECHAMENTO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoFechamento).HasColumnName("LX_TIPO_FECHAMENTO");
    }
}
