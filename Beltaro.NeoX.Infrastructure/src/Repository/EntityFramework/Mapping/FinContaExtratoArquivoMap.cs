/*
 * Maps imported statement-file records onto LX_FIN.FIN_CONTA_EXTRATO_ARQUIVO, with a key, one
 * index, and column names and types; no relationships are configured here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContaExtratoArquivoMap : IEntityTypeConfiguration<FinContaExtratoArquivo>
{
    public void Configure(EntityTypeBuilder<FinContaExtratoArquivo> builder)
    {
        builder.HasKey(e => e.IdContaExtratoArquivo).HasName("PK_ID_CONTA_EXTRATO_ARQUIVO");

        builder.ToTable("FIN_CONTA_EXTRATO_ARQUIVO", "LX_FIN");

        // With fill factor 80, SQL Server leaves about 20% of each index leaf page free when the
        // index is built or rebuilt, leaving room for inserts before pages split.
        builder.HasIndex(e => e.IdContaExtratoArquivo, "IX_ID_CONTA_EXTRATO_ARQUIVO")
            .HasFillFactor(80);

        builder.Property(e => e.IdContaExtratoArquivo).HasColumnName("ID_CONTA_EXTRATO_ARQUIVO");
        builder.Property(e => e.DataImportacao).HasColumnType("datetime").HasColumnName("DATA_IMPORTACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        // IsUnicode(false) maps to varchar(100), so names longer than 100 characters, or with
        // characters outside the column's code page, cannot be stored as given.
        builder.Property(e => e.NomeArquivo)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("NOME_ARQUIVO");
    }

}
