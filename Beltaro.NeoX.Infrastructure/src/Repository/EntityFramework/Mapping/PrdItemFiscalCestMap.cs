/*
 * Maps the link rows between a fiscal item and a CEST into LX_PRD.PRD_ITEM_FISCAL_CEST, where each
 * row also holds IdFinalidade, IdOperacao and IdUf values. EF Core calls Configure while building
 * the model. It sets the key, the columns and the indexes, then ties four foreign keys to their
 * parent entities, and each parent lists these rows in its PrdItemFiscalCests collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdItemFiscalCestMap : IEntityTypeConfiguration<PrdItemFiscalCest>
{
    public void Configure(EntityTypeBuilder<PrdItemFiscalCest> builder)
    {
        // The key constraint is named explicitly, so EF matches the existing name and does not
        // generate its own.
        builder.HasKey(e => e.IdItemFiscalCest).HasName("PK_LX_PRD.PRD_ITEM_FISCAL_CEST");

        builder.ToTable("PRD_ITEM_FISCAL_CEST", "LX_PRD");

        // Each foreign key column gets its own single-column index, and each index is named
        // explicitly so EF does not invent IX_ names.
        builder.HasIndex(e => e.IdCest, "IX_ID_CEST");

        builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

        builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

        builder.HasIndex(e => e.IdUf, "IX_ID_UF");

        // Without these calls EF would look for columns named after the C# properties instead of
        // the upper-case database names.
        builder.Property(e => e.IdItemFiscalCest).HasColumnName("ID_ITEM_FISCAL_CEST");
        builder.Property(e => e.IdCest).HasColumnName("ID_CEST");
        builder.Property(e => e.IdFinalidade).HasColumnName("ID_FINALIDADE");
        builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");
        builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");

        // With ClientSetNull, deleting a tracked CEST makes EF set IdCest to null on the tracked
        // link rows instead of deleting them, and no cascade is declared in the database.
        builder.HasOne(d => d.IdCestNavigation).WithMany(p => p.PrdItemFiscalCests).HasForeignKey(d => d.IdCest)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_CE_73C41A7B");

        // The remaining relationships keep EF's default delete behavior: cascade when the foreign
        // key is non-nullable, and ClientSetNull when it is nullable.
        builder.HasOne(d => d.IdFinalidadeNavigation).WithMany(p => p.PrdItemFiscalCests)
            .HasForeignKey(d => d.IdFinalidade)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_CE_1601C5B0");

        builder.HasOne(d => d.IdItemFiscalNavigation).WithMany(p => p.PrdItemFiscalCests).HasForeignKey(d => d.IdItemFiscal)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_CE_78B3DDE7");

        builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.PrdItemFiscalCests)
            .HasForeignKey(d => d.IdOperacao)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_CE_68B06F40");
    }
}
