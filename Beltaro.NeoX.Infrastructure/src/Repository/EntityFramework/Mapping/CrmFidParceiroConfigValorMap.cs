/*
 * Maps the current value of each config for each partner-programme to
 * LX_CRM.CRM_FID_PARCEIRO_CONFIG_VALOR, with one row per (IdParceiroPrograma, IdFidConfig) pair.
 * Each of the two ids is also a foreign key to its own parent. OnConfigurePartial runs last, after
 * all generated settings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class CrmFidParceiroConfigValorMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.CrmFidParceiroConfigValor>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroConfigValor> builder)
    {
        builder.HasKey(e => new { e.IdParceiroPrograma, e.IdFidConfig })
            .HasName("XPK_CRM_FID_PARCEIRO_CONFIG_VALOR");

        builder.ToTable("CRM_FID_PARCEIRO_CONFIG_VALOR", "LX_CRM");

        // The key leads with IdParceiroPrograma, so filtering by IdFidConfig alone relies on this
        // index.
        builder.HasIndex(e => e.IdFidConfig, "IX_ID_FID_CONFIG");

        builder.HasIndex(e => e.IdParceiroPrograma, "IX_ID_PARCEIRO_PROGRAMA");

        builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
        builder.Property(e => e.IdFidConfig).HasColumnName("ID_FID_CONFIG");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsUnicode(false) gives a non-Unicode column, so characters outside the column's code
        // page are not stored as typed.
        builder.Property(e => e.ValorConfig)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("VALOR_CONFIG");

        // ClientSetNull adds no cascade in the database. Deleting a config whose value rows EF is
        // not tracking fails on this constraint, while tracked rows get their foreign key cleared
        // by EF.
        builder.HasOne(d => d.IdFidConfigNavigation).WithMany(p => p.CrmFidParceiroConfigValors)
            .HasForeignKey(d => d.IdFidConfig)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PARCEIRO_C_76DBD0CB");

        builder.HasOne(d => d.IdParceiroProgramaNavigation).WithMany(p => p.CrmFidParceiroConfigValors)
            .HasForeignKey(d => d.IdParceiroPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PARCEIRO_C_E03BCF87");

        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<Beltaro.NeoX.Entity.CrmFidParceiroConfigValor> builder);
}
