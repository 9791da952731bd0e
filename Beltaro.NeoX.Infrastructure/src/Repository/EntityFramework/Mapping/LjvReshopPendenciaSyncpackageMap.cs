/*
 * Maps the keyless LjvReshopPendenciaSyncpackage entity to
 * LX_LJV.LJV_RESHOP_PENDENCIA_SYNCPACKAGE. EF Core reads these rows through queries only, because
 * keyless types are never tracked or saved.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvReshopPendenciaSyncpackageMap : IEntityTypeConfiguration<LjvReshopPendenciaSyncpackage>
{
    public void Configure(EntityTypeBuilder<LjvReshopPendenciaSyncpackage> builder)
    {
        builder.HasNoKey();

        builder.ToTable("LJV_RESHOP_PENDENCIA_SYNCPACKAGE", "LX_LJV");

        // The unique index exists only in the schema model, and its name must match the database
        // constraint. Because the type is keyless, EF Core does not use IdReshopPendenciaSync to
        // identify rows.
        builder.HasIndex(e => e.IdReshopPendenciaSync, "UQ__LJV_RESH__AC1742C3FC57CD2A")
            .IsUnique();

        builder.Property(e => e.Dados)
            .IsRequired()
            .HasColumnType("text")
            .HasColumnName("DADOS");

        // smalldatetime rounds to the nearest minute, so 10:15:42 is stored as 10:16.
        builder.Property(e => e.DataHora)
            .HasColumnType("smalldatetime")
            .HasColumnName("DATA_HORA");

        builder.Property(e => e.IdAmbiente).HasColumnName("ID_AMBIENTE");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCliente)
            .IsRequired()
            .HasMaxLength(11)
            .IsUnicode(false)
            .HasColumnName("ID_CLIENTE");

        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdReshopPendenciaSync).HasColumnName("ID_RESHOP_PENDENCIA_SYNC");
    }
}
