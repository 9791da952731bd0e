/*
 * Maps LjvEventoRomaneio onto LX_LJV.LJV_EVENTO_ROMANEIO, where each row ties an event to an Stk
 * romaneio and to an origin Stk romaneio. Each of the three foreign keys is indexed with fill
 * factor 80, and only the IdStkRomaneio link sets its delete behaviour explicitly.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEventoRomaneioMap : IEntityTypeConfiguration<LjvEventoRomaneio>
{
    public void Configure(EntityTypeBuilder<LjvEventoRomaneio> builder)
    {
        builder.HasKey(e => e.IdEventoRomaneio).HasName("PK_LX_LJV.LJV_EVENTO_ROMANEIO");

        builder.ToTable("LJV_EVENTO_ROMANEIO", "LX_LJV");

        builder.HasIndex(e => e.IdEvento, "IX_ID_EVENTO").HasFillFactor(80);

        builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO").HasFillFactor(80);

        builder.HasIndex(e => e.IdStkRomaneioOrigem, "IX_ID_STK_ROMANEIO_ORIGEM").HasFillFactor(80);

        builder.Property(e => e.IdEventoRomaneio).HasColumnName("ID_EVENTO_ROMANEIO");
        builder.Property(e => e.IdEvento).HasColumnName("ID_EVENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.IdStkRomaneioOrigem).HasColumnName("ID_STK_ROMANEIO_ORIGEM");

        // No OnDelete is set here, so EF Core chooses the default: cascade when IdEvento is
        // required and ClientSetNull when it is optional, which means deleting an event may also
        // delete these rows.
        builder.HasOne(d => d.IdEventoNavigation).WithMany(p => p.LjvEventoRomaneios)
            .HasForeignKey(d => d.IdEvento)
            .HasConstraintName("FK_LJV_EVENTO_ROMANEI_64C3A5D4");

        // The two romaneio links use separately named collections on the principal side, and that
        // is how EF Core keeps the IdStkRomaneio relationship apart from the IdStkRomaneioOrigem
        // one.
        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.LjvEventoRomaneioIdStkRomaneioNavigations)
            .HasForeignKey(d => d.IdStkRomaneio)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_EVENTO_ROMANEI_4F6BC5DA");

        // As with the event link, this origin link is left to EF Core's default delete behaviour.
        builder.HasOne(d => d.IdStkRomaneioOrigemNavigation).WithMany(p => p.LjvEventoRomaneioIdStkRomaneioOrigemNavigations)
            .HasForeignKey(d => d.IdStkRomaneioOrigem)
            .HasConstraintName("FK_LJV_EVENTO_ROMANEI_718742CF");
    }
}
