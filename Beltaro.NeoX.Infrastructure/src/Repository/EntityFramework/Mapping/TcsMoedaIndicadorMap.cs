/*
 * Maps TcsMoedaIndicador to table TCS_MOEDA_INDICADOR in schema LX_TCS. It sets the column name of
 * each configured property, the named primary key and the length and type rules. EF Core runs
 * Configure while building the model, so these settings shape both queries and migrations.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsMoedaIndicadorMap : IEntityTypeConfiguration<TcsMoedaIndicador>
{
    public void Configure(EntityTypeBuilder<TcsMoedaIndicador> builder)
    {
        // The primary key is declared non-clustered, so on SQL Server its index is created as a
        // non-clustered one on ID_MOEDA_INDICADOR.
        builder.HasKey(e => e.IdMoedaIndicador).HasName("XPK_TCS_MOEDA_INDICADOR").IsClustered(false);

        builder.ToTable("TCS_MOEDA_INDICADOR", "LX_TCS");

        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaIndice).HasColumnName("INDICA_INDICE");
        // The four name columns are NOT NULL with room for 25 characters, and IsUnicode(false)
        // gives them non-Unicode storage (varchar rather than nvarchar).
        builder.Property(e => e.NomeFracaoMoeda).IsRequired().HasMaxLength(25).IsUnicode(false).HasColumnName("NOME_FRACAO_MOEDA");
        builder.Property(e => e.NomeFracaoMoedaPlural).IsRequired().HasMaxLength(25).IsUnicode(false).HasColumnName("NOME_FRACAO_MOEDA_PLURAL");
        builder.Property(e => e.NomeMoeda).IsRequired().HasMaxLength(25).IsUnicode(false).HasColumnName("NOME_MOEDA");
        builder.Property(e => e.NomeMoedaPlural).IsRequired().HasMaxLength(25).IsUnicode(false).HasColumnName("NOME_MOEDA_PLURAL");
        // IsFixedLength with length 8 makes this char(8), so shorter codes are padded with
        // trailing spaces: a 3-character code reads back as those 3 characters plus 5 spaces.
        builder.Property(e => e.SiglaMoedaIndicador).IsRequired().HasMaxLength(8).IsUnicode(false).HasColumnName("SIGLA_MOEDA_INDICADOR").IsFixedLength();
    }
}
