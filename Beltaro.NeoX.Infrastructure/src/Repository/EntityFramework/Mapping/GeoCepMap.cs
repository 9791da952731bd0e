/*
 * Maps GeoCep postal-code rows to table GEO_CEP in schema LX_GEO. Each row links to a municipality
 * through IdMunicipio, and the CEP value must be unique. Text columns are stored as non-Unicode
 * with fixed caps, and a navigation to a person row is kept out of the model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoCepMap : IEntityTypeConfiguration<GeoCep>
{
    public void Configure(EntityTypeBuilder<GeoCep> builder)
    {
        builder.HasKey(e => e.IdCep).HasName("XPK_GEO_CEP");

        builder.ToTable("GEO_CEP", "LX_GEO");

        // Two indexes cover the same IdMunicipio column under different names; the second one
        // differs only by its 80 percent fill factor.
        builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO");

        builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO_TST")
            .HasFillFactor(80);

        // This unique alternate key makes the database reject a second row with the same CEP.
        builder.HasIndex(e => e.Cep, "XAK1_GEO_CEP").IsUnique();

        builder.Property(e => e.IdCep).HasColumnName("ID_CEP");
        builder.Property(e => e.Bairro)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("BAIRRO");
        // CEP is required and capped at 9 characters, so longer values fail when saved.
        builder.Property(e => e.Cep)
            .IsRequired()
            .HasMaxLength(9)
            .IsUnicode(false)
            .HasColumnName("CEP");
        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // No maximum length is set here, so under the SQL Server provider this maps to an
        // unbounded varchar column.
        builder.Property(e => e.LogCorreios)
            .IsUnicode(false)
            .HasColumnName("LOG_CORREIOS");
        builder.Property(e => e.Logradouro)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOGRADOURO");
        builder.Property(e => e.LxTipoLogradouro).HasColumnName("LX_TIPO_LOGRADOURO");
        builder.Property(e => e.Municipio)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("MUNICIPIO");
        builder.Property(e => e.Obs)
            .HasMaxLength(150)
            .IsUnicode(false)
            .HasColumnName("OBS");
        builder.Property(e => e.Uf)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("UF");

        // No delete behaviour is set here, so EF Core's default for this relationship applies.
        builder.HasOne(d => d.GeoMunicipio).WithMany(p => p.GeoCeps)
            .HasForeignKey(d => d.IdMunicipio)
            .HasConstraintName("FK_GEO_CEP_8A34F6DD");

        // Many people may share a postal code, so no single person row belongs to it.
        builder.Ignore(e => e.IdTbcPfjNavigationCep);
    }
}
