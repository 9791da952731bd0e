/*
 * Maps the entity to the view VW_LJV_CAIXA_CTRL_PERIODO in schema LX_LJV, keyed by IdCaixaCtrl. It
 * also links the entity to a collection of dependents that refer back to it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping;

public class VwLjvCaixaCtrlPeriodoMap : IEntityTypeConfiguration<VwLjvCaixaCtrlPeriodo>
{
    public void Configure(EntityTypeBuilder<VwLjvCaixaCtrlPeriodo> builder)
    {
        builder.HasKey(k => k.IdCaixaCtrl);

        builder.ToView("VW_LJV_CAIXA_CTRL_PERIODO", "LX_LJV");

        // No column type is given here, so DataAbertura takes the provider's default for its CLR
        // type, unlike the two datetime columns below.
        builder.Property(e => e.DataAbertura)
            .HasColumnName("DATA_ABERTURA");
        builder.Property(e => e.DataHoraAbertura)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_ABERTURA");
        builder.Property(e => e.DataHoraFechamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_FECHAMENTO");
        builder.Property(e => e.IdCaixaCtrl).HasColumnName("ID_CAIXA_CTRL");
        builder.Property(e => e.IdControle).HasColumnName("ID_CONTROLE");
        builder.Property(e => e.IdGerentePeriodo).HasColumnName("ID_GERENTE_PERIODO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperadorCaixa).HasColumnName("ID_OPERADOR_CAIXA");
        builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
        builder.Property(e => e.Periodo).HasColumnName("PERIODO");

        // One-to-many: each dependent's IdCaixaCtrl refers to this view's key IdCaixaCtrl. The
        // dependent exposes VwLjvCaixaCtrlPeriodo as its navigation back to the view row.
        builder.HasMany(e => e.LjvCaixaCtrlNavigation)
            .WithOne(e => e.VwLjvCaixaCtrlPeriodo)
            .HasForeignKey(e => e.IdCaixaCtrl);
    }
}
