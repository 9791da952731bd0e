/*
 * Maps LjvCtrlLog to LJV_CTRL_LOG in schema LX_LJV with indexed foreign keys to the control and
 * cash-operator principals. Both principals list these rows in LjvCtrlLogs. The key is supplied by
 * the caller rather than generated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCtrlLogMap : IEntityTypeConfiguration<Entity.LjvCtrlLog>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCtrlLog> builder)
    {
        builder.HasKey(e => e.IdControleLog)
            .HasName("XPK_LJV_CTRL_LOG");

        builder.ToTable("LJV_CTRL_LOG", "LX_LJV");

        builder.HasIndex(e => e.IdControle, "IX_ID_CONTROLE")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdOperadorCaixa, "IX_ID_OPERADOR_CAIXA")
            .HasFillFactor(95);

        // EF never generates this value, so each new log row needs IdControleLog set before
        // SaveChanges or the insert conflicts with an existing key.
        builder.Property(e => e.IdControleLog)
            .ValueGeneratedNever()
            .HasColumnName("ID_CONTROLE_LOG");
        // The datetime type rounds to about 1/300 of a second.
        builder.Property(e => e.DataHoraLog)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_LOG");
        builder.Property(e => e.IdControle).HasColumnName("ID_CONTROLE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperadorCaixa).HasColumnName("ID_OPERADOR_CAIXA");
        builder.Property(e => e.LxStatusOperacao).HasColumnName("LX_STATUS_OPERACAO");

        // With no OnDelete given, EF's default applies: Cascade if IdControle is required,
        // ClientSetNull if it is optional.
        builder.HasOne(d => d.IdControleNavigation).WithMany(p => p.LjvCtrlLogs)
            .HasForeignKey(d => d.IdControle)
            .HasConstraintName("FK_LJV_CTRL_LOG_CE0B6E11");

        // Deleting a tracked operator makes EF null IdOperadorCaixa on tracked log rows. The
        // database takes no action.
        builder.HasOne(d => d.IdOperadorCaixaNavigation).WithMany(p => p.LjvCtrlLogs)
            .HasForeignKey(d => d.IdOperadorCaixa)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CTRL_LOG_824AA8B7");
    }
}
