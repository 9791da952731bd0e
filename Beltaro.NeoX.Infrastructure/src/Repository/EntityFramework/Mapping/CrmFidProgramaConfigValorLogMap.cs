/*
 * Maps the change history of per-program configuration values onto
 * LX_CRM.CRM_FID_PROGRAMA_CONFIG_VALOR_LOG, one row per program, config and change time.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidProgramaConfigValorLogMap : IEntityTypeConfiguration<CrmFidProgramaConfigValorLog>
{
    public void Configure(EntityTypeBuilder<CrmFidProgramaConfigValorLog> builder)
    {
        // Adding DataAlteracao to the key lets one program and config pair keep many history rows,
        // one for each distinct change time.
        builder.HasKey(e => new { e.IdFidPrograma, e.IdFidConfig, e.DataAlteracao }).HasName("XPK_CRM_FID_PROGRAMA_CONFIG_VALOR_LOG");

        builder.ToTable("CRM_FID_PROGRAMA_CONFIG_VALOR_LOG", "LX_CRM");

        builder.HasIndex(e => new { e.IdFidPrograma, e.IdFidConfig }, "IX_ID_FID_PROGRAMA_ID_FID_CONFIG");

        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdFidConfig).HasColumnName("ID_FID_CONFIG");
        builder.Property(e => e.DataAlteracao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // The value is NOT NULL and non-Unicode, and no maximum length is set.
        builder.Property(e => e.ValorConfig)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("VALOR_CONFIG");

        // The two foreign key columns are matched by position against the principal's key, so
        // their order here must follow that key's order.
        builder.HasOne(d => d.IdF).WithMany(p => p.CrmFidProgramaConfigValorLogs)
            .HasForeignKey(d => new { d.IdFidPrograma, d.IdFidConfig })
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PROGRAMA_C_69F469E7");
    }
}
