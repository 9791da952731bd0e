/*
 * Maps configuration values onto LX_CRM.CRM_FID_PROGRAMA_CONFIG_VALOR for EF Core, where each row
 * links one program to one config entry and holds the value as text.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidProgramaConfigValorMap : IEntityTypeConfiguration<CrmFidProgramaConfigValor>
{
    public void Configure(EntityTypeBuilder<CrmFidProgramaConfigValor> builder)
    {
        // The composite key allows one value for each program and config pair, so storing a second
        // value for the same pair violates the key.
        builder.HasKey(e => new { e.IdFidPrograma, e.IdFidConfig }).HasName("XPK_CRM_FID_PROGRAMA_CONFIG_VALOR");

        builder.ToTable("CRM_FID_PROGRAMA_CONFIG_VALOR", "LX_CRM");

        // The key leads with IdFidPrograma, so this separate index serves queries and foreign key
        // checks that filter by config alone.
        builder.HasIndex(e => e.IdFidConfig, "IX_ID_FID_CONFIG");

        builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdFidConfig).HasColumnName("ID_FID_CONFIG");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.ValorConfig)
            .IsRequired()
            .IsUnicode(false)
            .HasColumnName("VALOR_CONFIG");

        // The two relationships are independent and neither cascades in the database, so a config
        // entry or program that still has values attached cannot simply be deleted there.
        builder.HasOne(d => d.IdFidConfigNavigation).WithMany(p => p.CrmFidProgramaConfigValors)
            .HasForeignKey(d => d.IdFidConfig)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PROGRAMA_C_C52CC0DF");

        builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidProgramaConfigValors)
            .HasForeignKey(d => d.IdFidPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PROGRAMA_C_9C3F0DFA");
    }
}
