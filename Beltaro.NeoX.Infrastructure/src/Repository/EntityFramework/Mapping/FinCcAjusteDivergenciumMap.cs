/*
 * Configures how EF Core stores FinCcAjusteDivergencium in LX_FIN.FIN_CC_AJUSTE_DIVERGENCIA. It
 * sets the key, indexes with fill factors, columns and a default value, and links each row to a
 * FinCcAjuste through IdCcAjuste. A hook for another part of the partial class runs last.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class FinCcAjusteDivergenciumMap : IEntityTypeConfiguration<FinCcAjusteDivergencium>
{
    public void Configure(EntityTypeBuilder<FinCcAjusteDivergencium> builder)
    {
        builder.HasKey(e => e.IdCcAjusteDivergencia)
            .HasName("PK_LX_FIN.FIN_CC_AJUSTE_DIVERGENCIA");

        builder.ToTable("FIN_CC_AJUSTE_DIVERGENCIA", "LX_FIN");

        // A fill factor of 80 leaves about 20% of each index page free on SQL Server, which gives
        // room for later inserts before pages split.
        builder.HasIndex(e => e.IdCcAjuste, "IX_ID_CC_AJUSTE")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdCcUsuarioMov, "IX_ID_CC_USUARIO_MOV")
            .HasFillFactor(80);

        builder.Property(e => e.IdCcAjusteDivergencia).HasColumnName("ID_CC_AJUSTE_DIVERGENCIA");
        builder.Property(e => e.DataCcMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CC_MOV");
        builder.Property(e => e.IdCcAjuste).HasColumnName("ID_CC_AJUSTE");
        builder.Property(e => e.IdCcUsuarioMov).HasColumnName("ID_CC_USUARIO_MOV");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaCorrigido).HasColumnName("INDICA_CORRIGIDO");
        // On insert, when the property still holds its CLR default, EF Core leaves this column out
        // of the statement and the database supplies 1. An explicit default-valued setting is
        // therefore not stored as given.
        builder.Property(e => e.LxCcAjusteDivergencia)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_CC_AJUSTE_DIVERGENCIA");

        builder.HasOne(d => d.IdCcAjusteNavigation).WithMany(p => p.FinCcAjusteDivergencia)
            .HasForeignKey(d => d.IdCcAjuste)
            .HasConstraintName("FK_FIN_CC_AJUSTE_DIVE_8AA2E387");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<FinCcAjusteDivergencium> builder);
}
