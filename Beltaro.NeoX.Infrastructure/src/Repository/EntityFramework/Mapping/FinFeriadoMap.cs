/*
 * Maps holidays onto LX_FIN.FIN_FERIADO. Each holiday can be scoped to a country, a state or a
 * municipality through separately indexed ids, and none of these scopes is configured as a
 * navigation.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinFeriadoMap : IEntityTypeConfiguration<FinFeriado>
{
    public void Configure(EntityTypeBuilder<FinFeriado> builder)
    {
        // The primary key is nonclustered, so SQL Server does not order the table rows by
        // IdFeriado.
        builder.HasKey(e => e.IdFeriado)
            .HasName("XPK_FIN_FERIADO")
            .IsClustered(false);

        builder.ToTable("FIN_FERIADO", "LX_FIN");

        builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO");

        builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

        builder.HasIndex(e => e.IdUf, "IX_ID_UF");

        builder.Property(e => e.IdFeriado).HasColumnName("ID_FERIADO");
        // Stored as datetime rather than date, so comparisons against plain dates must allow for
        // any time part.
        builder.Property(e => e.DataFeriado)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FERIADO");
        // Required, so inserting a null description fails. It is varchar(90).
        builder.Property(e => e.DescFeriado)
            .IsRequired()
            .IsUnicode(false)
            .HasMaxLength(90)
            .HasColumnName("DESC_FERIADO");
        builder.Property(e => e.IdBeltaroLocal).HasColumnName("ID_BELTARO_LOCAL");
        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.IndicaTodoAno).HasColumnName("INDICA_TODO_ANO");
    }
}
