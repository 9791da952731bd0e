/*
 * Configures EF Core's mapping of rows that pair a LjvIdPafEcf row with a terminal and an Ecf row.
 * It sets a named key, three named indexes on those keys, and three many-to-one links.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvIdPafEcfAutorizadoMap : IEntityTypeConfiguration<LjvIdPafEcfAutorizado>
    {
        public void Configure(EntityTypeBuilder<LjvIdPafEcfAutorizado> builder)
        {
            builder.HasKey(e => e.IdPafEcfAutorizado)
                .HasName("XPK_LJV_ID_PAF_ECF_AUTORIZADO");

            builder.ToTable("LJV_ID_PAF_ECF_AUTORIZADO", "LX_LJV");

            builder.HasIndex(e => e.IdEcf, "IX_ID_ECF");

            builder.HasIndex(e => e.IdPafEcf, "IX_ID_PAF_ECF");

            builder.HasIndex(e => e.IdTerminal, "IX_ID_TERMINAL");

            builder.Property(e => e.IdPafEcfAutorizado).HasColumnName("ID_PAF_ECF_AUTORIZADO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPafEcf).HasColumnName("ID_PAF_ECF");
            builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
            builder.Property(e => e.IdEcf).HasColumnName("ID_ECF");

            // All three links use ClientSetNull, so deleting an Ecf, a PAF-ECF or a terminal
            // through EF nulls the matching key on the tracked rows here instead of removing them.
            // Only the terminal side lacks a collection back to these rows.
            builder.HasOne(d => d.IdEcfNavigation).WithMany(p => p.LjvIdPafEcfAutorizados)
                .HasForeignKey(d => d.IdEcf)
                .OnDelete(DeleteBehavior.ClientSetNull);

            builder.HasOne(d => d.IdPafEcfNavigation).WithMany(p => p.LjvIdPafEcfAutorizados)
                .HasForeignKey(d => d.IdPafEcf)
                .OnDelete(DeleteBehavior.ClientSetNull);

            builder.HasOne(d => d.IdTerminalNavigation).WithMany()
                .HasForeignKey(d => d.IdTerminal)
                .OnDelete(DeleteBehavior.ClientSetNull);
        }
    }
}
