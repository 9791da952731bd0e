/*
 * Maps CrmFidParceiroConfigValorLog to LX_CRM.CRM_FID_PARCEIRO_CONFIG_VALOR_LOG, with one row per
 * change of a config value. Each row is keyed by partner-programme, config and change time. The
 * pair of ids also forms a composite foreign key to a parent row. OnConfigurePartial runs after
 * the generated settings, so it can override them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class CrmFidParceiroConfigValorLogMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.CrmFidParceiroConfigValorLog>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroConfigValorLog> builder)
    {
        // Rows for the same pair differ only by DataAlteracao. A datetime column rounds to 1/300
        // second, so two changes saved within the same tick clash on insert.
        builder.HasKey(e => new { e.IdParceiroPrograma, e.IdFidConfig, e.DataAlteracao })
            .HasName("XPK_CRM_FID_PARCEIRO_CONFIG_VALOR_LOG");

        builder.ToTable("CRM_FID_PARCEIRO_CONFIG_VALOR_LOG", "LX_CRM");

        builder.HasIndex(e => new { e.IdParceiroPrograma, e.IdFidConfig }, "IX_ID_PARCEIRO_PROGRAMA_ID_FID_CONFIG");

        builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
        builder.Property(e => e.IdFidConfig).HasColumnName("ID_FID_CONFIG");
        builder.Property(e => e.DataAlteracao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.ValorConfig)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("VALOR_CONFIG");

        builder.HasOne(d => d.Id).WithMany(p => p.CrmFidParceiroConfigValorLogs)
            .HasForeignKey(d => new { d.IdParceiroPrograma, d.IdFidConfig })
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PARCEIRO_C_E3F3EE15");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroConfigValorLog> builder);
}
