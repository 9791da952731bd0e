/*
 * Maps closing periods released by a user onto LX_FIN.FIN_FECHAMENTO_PERIODO_LIBERADO and links
 * each one to its closing record. Lookups by closing and by user are both indexed.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFechamentoPeriodoLiberadoMap : IEntityTypeConfiguration<FinFechamentoPeriodoLiberado>
{
    public void Configure(EntityTypeBuilder<FinFechamentoPeriodoLiberado> builder)
    {
        builder.HasKey(e => e.IdFechamentoPeriodoLiberado).HasName("PK_LX_FIN.FIN_FECHAMENTO_PERIODO_LIBERADO");

        builder.ToTable("FIN_FECHAMENTO_PERIODO_LIBERADO", "LX_FIN");

        // Both indexes use fill factor 80 and neither is unique, so a closing or a user can own
        // many released periods.
        builder.HasIndex(e => e.IdFechamento, "IX_ID_FECHAMENTO").HasFillFactor(80);

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO").HasFillFactor(80);

        builder.Property(e => e.IdFechamentoPeriodoLiberado).HasColumnName("ID_FECHAMENTO_PERIODO_LIBERADO");
        // The three date columns use the SQL date type, which drops the time of day, so a range
        // such as DataInicio to DataFim covers whole days.
        builder.Property(e => e.DataFim)
            .HasColumnType("date")
            .HasColumnName("DATA_FIM");
        builder.Property(e => e.DataInicio)
            .HasColumnType("date")
            .HasColumnName("DATA_INICIO");
        builder.Property(e => e.DataLiberadoAte)
            .HasColumnType("date")
            .HasColumnName("DATA_LIBERADO_ATE");
        builder.Property(e => e.IdFechamento).HasColumnName("ID_FECHAMENTO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");

        // ClientSetNull clears IdFechamento only on periods EF has loaded when their closing is
        // deleted. The database adds no cascade.
        builder.HasOne(d => d.IdFechamentoNavigation)
            .WithMany(p => p.FinFechamentoPeriodoLiberados)
            .HasForeignKey(d => d.IdFechamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_FECHAMENTO_PER_9FD9AA37");
    }
}
