/*
 * Configures the Entity Framework Core mapping of FinImportacaoZalvirel: its key, table, an index
 * on IdUsuario, and column names. Two text columns get length and Unicode limits, and
 * DataImportacao gets an explicit datetime type. No relationships are configured in this map.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinImportacaoZalvirelMap : IEntityTypeConfiguration<FinImportacaoZalvirel>
{
    public void Configure(EntityTypeBuilder<FinImportacaoZalvirel> builder)
    {
        builder.HasKey(e => e.IdImportacaoZalvirel).HasName("XPK_FIN_IMPORTACAO_ZALVIREL");

        builder.ToTable("FIN_IMPORTACAO_ZALVIREL", "LX_FIN");

        builder.HasIndex(e => e.IdUsuario, "IX_FK__FK_FIN_IMPORTACAO_BOT_C4D0639E");

        builder.Property(e => e.IdImportacaoZalvirel).HasColumnName("ID_IMPORTACAO_ZALVIREL");
        // No length or column type is set here, so EF conventions choose the store type.
        // ScriptBanco is mapped the same way.
        builder.Property(e => e.ArquivoOrigem)
            .HasColumnName("ARQUIVO_ORIGEM");
        builder.Property(e => e.DataImportacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_IMPORTACAO");
        builder.Property(e => e.DescImportacao)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_IMPORTACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.NomeArquivoOrigem)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("NOME_ARQUIVO_ORIGEM");
        builder.Property(e => e.ScriptBanco)
            .HasColumnName("SCRIPT_BANCO");
    }
}
