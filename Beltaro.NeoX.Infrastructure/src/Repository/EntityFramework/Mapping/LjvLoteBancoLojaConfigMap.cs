using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Holds the batch settings, with at most one row for each IdBeltaro value.
/// </summary>
public class LjvLoteBancoLojaConfigMap : IEntityTypeConfiguration<LjvLoteBancoLojaConfig>
{
    public void Configure(EntityTypeBuilder<LjvLoteBancoLojaConfig> builder)
    {
        builder.HasKey(e => e.IdLjvLoteBancoLojaConfig).HasName("XPK_LJV_LOTE_BANCO_LOJA_CONFIG");

        builder.ToTable("LJV_LOTE_BANCO_LOJA_CONFIG", schema: "LX_LJV");

        // The unique index makes a second config row for the same IdBeltaro fail on insert.
        builder.HasIndex(e => e.IdBeltaro, "XAK1_LJV_LOTE_BANCO_LOJA_CONFIG").IsUnique();

        builder.Property(e => e.IdLjvLoteBancoLojaConfig).HasColumnName("ID_LJV_LOTE_BANCO_LOJA_CONFIG");
        builder.Property(e => e.DataHoraUltimoLote)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_ULTIMO_LOTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.NumeroLoteAtual).HasColumnName("NUMERO_LOTE_ATUAL");
        builder.Property(e => e.TimeoutAtualizacao).HasColumnName("TIMEOUT_ATUALIZACAO");
        // Required, with a database default of 1; when the property holds the CLR default, EF
        // omits it and the database stores 1.
        builder.Property(e => e.UsarRemarcacaoFull)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("USAR_REMARCACAO_FULL");
    }
}
