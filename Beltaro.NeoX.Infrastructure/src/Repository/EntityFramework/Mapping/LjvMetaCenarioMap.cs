/*
 * Maps the LjvMetaCenario entity onto table LJV_META_CENARIO in schema LX_LJV for Entity Framework
 * Core, naming its key, columns, one index and one foreign key. The closing relationship links
 * each scenario to a parent through IdMelravia, while the parent lists its scenarios in
 * LjvMetaCenarios.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvMetaCenarioMap : IEntityTypeConfiguration<LjvMetaCenario>
    {
        public void Configure(EntityTypeBuilder<LjvMetaCenario> builder)
        {
            builder.HasKey(e => e.IdMetaCenario)
                    .HasName("XPK_LJV_META_CENARIO");

            builder.ToTable("LJV_META_CENARIO", "LX_LJV");

            // IX_ID_MELRAVIA supports the IdMelravia foreign key below and lookups by group.
            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.Property(e => e.IdMetaCenario)
                .HasColumnName("ID_META_CENARIO");

            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO");

            // Because it is required, non-Unicode and capped at 60, SQL Server stores this as
            // varchar(60) NOT NULL.
            builder.Property(e => e.DescCenario)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CENARIO");

            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaPrincipal)
                .HasColumnName("INDICA_PRINCIPAL");

            builder.Property(e => e.LxStatusCenario)
                .HasColumnName("LX_STATUS_CENARIO");

            // No maximum length is set, so on SQL Server this non-Unicode text becomes
            // varchar(max).
            builder.Property(e => e.ObsCenario)
                .IsUnicode(false)
                .HasColumnName("OBS_CENARIO");

            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvMetaCenarios)
                .HasForeignKey(d => d.IdMelravia)
                .HasConstraintName("FK_LJV_META_CENARIO_FDA32A80");
        }
    }
}
