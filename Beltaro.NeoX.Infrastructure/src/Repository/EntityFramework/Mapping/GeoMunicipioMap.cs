/*
 * Maps municipalities to table GEO_MUNICIPIO in schema LX_GEO. Each municipality belongs to a
 * state row through IdUf, and GeoCepMap hangs postal codes off its key. It also sets lookup
 * indexes and makes the IBGE code unique.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoMunicipioMap : IEntityTypeConfiguration<GeoMunicipio>
{
    public void Configure(EntityTypeBuilder<GeoMunicipio> builder)
    {
        builder.HasKey(e => e.IdMunicipio).HasName("XPK_GEO_MUNICIPIO");

        builder.ToTable("GEO_MUNICIPIO", "LX_GEO");

        // The fill factors leave free space on index pages: 20 percent for the name index and 5
        // percent for the state index.
        builder.HasIndex(e => e.DescMunicipio, "IX_DESC_MUNICIPIO")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdUf, "IX_ID_UF")
            .HasFillFactor(95);

        // The unique alternate key stops two municipalities from sharing an IBGE code.
        builder.HasIndex(e => e.CodMunicipioIbge, "XAK1_GEO_MUNICIPIO").IsUnique();

        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.CodMunicipioIbge)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_MUNICIPIO_IBGE");
        builder.Property(e => e.CodigoDeArea).HasColumnName("CODIGO_DE_AREA");
        builder.Property(e => e.DescMunicipio)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_MUNICIPIO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.SiglaMunicipio)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("SIGLA_MUNICIPIO");

        // With ClientSetNull, deleting a tracked state makes EF Core set IdUf to null on
        // municipalities it has loaded. The database constraint takes no action of its own, so any
        // unloaded referencing row still blocks the delete.
        builder.HasOne(d => d.IdUfNavigation).WithMany(p => p.GeoMunicipios)
            .HasForeignKey(d => d.IdUf)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_GEO_MUNICIPIO_6BB74045");
    }
}
