/*
 * Maps the keyless TabelaIdent entity onto LX_TCS.TABELA_IDENT, which pairs a table name with
 * bigint and GUID column names and values.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TabelaIdentMap : IEntityTypeConfiguration<TabelaIdent>
{
    public void Configure(EntityTypeBuilder<TabelaIdent> builder)
    {
        // Keyless entity types are never change-tracked. Rows can be queried, but they cannot be
        // inserted, updated or deleted through SaveChanges.
        builder.HasNoKey();

        builder.ToTable("TABELA_IDENT", "LX_TCS");

        // The three name columns are required varchar(100).
        builder.Property(e => e.ColunaBigint).IsRequired().HasMaxLength(100).IsUnicode(false).HasColumnName("COLUNA_BIGINT");
        builder.Property(e => e.ColunaGuid).IsRequired().HasMaxLength(100).IsUnicode(false).HasColumnName("COLUNA_GUID");
        builder.Property(e => e.Tabela).IsRequired().HasMaxLength(100).IsUnicode(false).HasColumnName("TABELA");
        builder.Property(e => e.ValorBigint).HasColumnName("VALOR_BIGINT");
        builder.Property(e => e.ValorGuid).HasColumnName("VALOR_GUID");
    }
}
