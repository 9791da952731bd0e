/*
 * Maps the FinImportacao entity onto table FIN_IMPORTACAO in schema LX_FIN for EF Core. Configure
 * runs while the model is built, once this configuration is applied to the model builder. It only
 * describes the key, an index and the column shapes, and reads or writes no data.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinImportacaoMap : IEntityTypeConfiguration<FinImportacao>
{
    public void Configure(EntityTypeBuilder<FinImportacao> builder)
    {
        builder.HasKey(e => e.IdImportacao).HasName("XPK_FIN_IMPORTACAO");

        builder.ToTable("FIN_IMPORTACAO", "LX_FIN");

        // Non-unique index, so several imports may share one IdUsuario; the second argument fixes
        // the index name EF uses in migrations.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        builder.Property(e => e.IdImportacao).HasColumnName("ID_IMPORTACAO");
        builder.Property(e => e.DataImportacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_IMPORTACAO");
        builder.Property(e => e.DataProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        // IsUnicode(false) makes this a varchar(90) column on SQL Server rather than nvarchar, and
        // the same holds for NomeArquivo.
        builder.Property(e => e.DescImportacao)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_IMPORTACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.NomeArquivo)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("NOME_ARQUIVO");
    }
}
