/*
 * Maps currency and indicator rows to table GEO_MOEDA_INDICADOR in schema LX_GEO. GeoPaisMap
 * points its foreign key at this table's key. Every name column is required, and the acronym is a
 * fixed-width code.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class GeoMoedaIndicadorMap : IEntityTypeConfiguration<GeoMoedaIndicador>
{
    public void Configure(EntityTypeBuilder<GeoMoedaIndicador> builder)
    {
        // The primary key is declared nonclustered, so the key constraint does not decide the
        // physical row order of the table.
        builder.HasKey(e => e.IdMoedaIndicador)
            .HasName("XPK_GEO_MOEDA_INDICADOR")
            .IsClustered(false);

        builder.ToTable("GEO_MOEDA_INDICADOR", "LX_GEO");

        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IndicaIndice).HasColumnName("INDICA_INDICE");
        // The singular and plural forms of both the currency name and its fraction name are
        // required non-Unicode columns of at most 25 characters.
        builder.Property(e => e.NomeFracaoMoeda)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_FRACAO_MOEDA");
        builder.Property(e => e.NomeFracaoMoedaPlural)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_FRACAO_MOEDA_PLURAL");
        builder.Property(e => e.NomeMoeda)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_MOEDA");
        builder.Property(e => e.NomeMoedaPlural)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_MOEDA_PLURAL");
        // Fixed length makes this a char(8) column, so the database pads a shorter acronym with
        // trailing spaces up to 8 characters.
        builder.Property(e => e.SiglaMoedaIndicador)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("SIGLA_MOEDA_INDICADOR");
    }
}
