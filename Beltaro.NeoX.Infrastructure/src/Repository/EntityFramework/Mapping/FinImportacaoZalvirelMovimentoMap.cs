/*
 * Configures the Entity Framework Core mapping of FinImportacaoZalvirelMovimento. Each row holds
 * one IdImportacaoZalvirel and one IdDocMov. The map sets the key, table, an index on each of
 * those two columns, column names, and the relationship to the parent import.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinImportacaoZalvirelMovimentoMap : IEntityTypeConfiguration<FinImportacaoZalvirelMovimento>
{
    public void Configure(EntityTypeBuilder<FinImportacaoZalvirelMovimento> builder)
    {
        // HasName only names the primary key constraint in the model and any generated migrations.
        // It does not change which column is the key.
        builder.HasKey(e => e.IdImportacaoZalvirelMovimento).HasName("XPK_FIN_IMPORTACAO_ZALVIREL_MOVIMENTO");

        builder.ToTable("FIN_IMPORTACAO_ZALVIREL_MOVIMENTO", "LX_FIN");

        builder.HasIndex(e => e.IdImportacaoZalvirel, "IX_FK__FK_FIN_IMPORTACAO_BOT_5D0AD21D");

        // IdDocMov is indexed but has no relationship configured here, so EF treats it as a plain
        // column.
        builder.HasIndex(e => e.IdDocMov, "IX_FK__FK_FIN_IMPORTACAO_BOT_FA4F6EA8");

        builder.Property(e => e.IdImportacaoZalvirelMovimento).HasColumnName("ID_IMPORTACAO_ZALVIREL_MOVIMENTO");
        builder.Property(e => e.IdDocMov).HasColumnName("ID_DOC_MOV");
        builder.Property(e => e.IdImportacaoZalvirel).HasColumnName("ID_IMPORTACAO_ZALVIREL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        // Each movement belongs to one import through IdImportacaoZalvirel. The constraint name must
        // match the name in the database.
        builder.HasOne(d => d.IdImportacaoZalvirelNavigation).WithMany(p => p.FinImportacaoZalvirelMovimentos)
            .HasForeignKey(d => d.IdImportacaoZalvirel)
            .HasConstraintName("FK_FIN_IMPORTACAO_BOT_5D0AD21D");
    }
}
