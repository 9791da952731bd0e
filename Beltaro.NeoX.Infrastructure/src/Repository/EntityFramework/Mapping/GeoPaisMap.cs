/*
 * Maps countries to table GEO_PAIS in schema LX_GEO. Each country points to a currency or
 * indicator row through IdMoedaIndicador. Its keys are supplied by the application, and its
 * acronym is a unique fixed-width code.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoPaisMap : IEntityTypeConfiguration<GeoPais>
{
    public void Configure(EntityTypeBuilder<GeoPais> builder)
    {
        builder.HasKey(e => e.IdPais).HasName("XPK_GEO_PAIS");

        builder.ToTable("GEO_PAIS", "LX_GEO");

        // This index backs the foreign key to GEO_MOEDA_INDICADOR, so lookups and delete checks by
        // currency avoid a table scan.
        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        // The unique alternate key rejects a second country with the same acronym.
        builder.HasIndex(e => e.SiglaPais, "XAK1_GEO_PAIS").IsUnique();

        // ValueGeneratedNever means EF Core expects the caller to set IdPais before insert and
        // will not read back a generated value.
        builder.Property(e => e.IdPais)
            .ValueGeneratedNever()
            .HasColumnName("ID_PAIS");
        builder.Property(e => e.CodPaisBc)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_PAIS_BC");
        builder.Property(e => e.CodPaisSiscomex)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("COD_PAIS_SISCOMEX");
        builder.Property(e => e.CodigoDeArea).HasColumnName("CODIGO_DE_AREA");
        builder.Property(e => e.DescPais)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PAIS");
        // Both the local name and the ONU name are required, so a country cannot be saved without
        // either.
        builder.Property(e => e.DescPaisOnu)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_PAIS_ONU");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxCodigoIdioma).HasColumnName("LX_CODIGO_IDIOMA");
        // A fixed-length column pads a shorter acronym with trailing spaces up to 5 characters.
        builder.Property(e => e.SiglaPais)
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("SIGLA_PAIS");

        // ClientSetNull clears IdMoedaIndicador only on tracked countries when their currency is
        // deleted. Untracked countries that still reference it make the delete fail.
        builder.HasOne(d => d.GeoMoedaIndicador).WithMany(p => p.GeoPais)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_GEO_PAIS_DE88D369");
    }
}
