/*
 * Maps the fiscal-integration record of a fiscal item into
 * LX_PRD.PRD_ITEM_FISCAL_INTEGRACAO_FISCAL as a one-to-one dependent. IdItemFiscal is both this
 * row's key and its foreign key, so a fiscal item has at most one such row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdItemFiscalIntegracaoFiscalMap : IEntityTypeConfiguration<PrdItemFiscalIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<PrdItemFiscalIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdItemFiscal).HasName("XPK_PRD_ITEM_FISCAL_INTEGRACAO_FISCAL");

        builder.ToTable("PRD_ITEM_FISCAL_INTEGRACAO_FISCAL", "LX_PRD");

        // A fill factor of 80 makes SQL Server leave about 20% of each index page free when the
        // index is built.
        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL").HasFillFactor(80);

        // The key is never generated, because its value has to come from the existing fiscal item
        // it belongs to.
        builder.Property(e => e.IdItemFiscal).ValueGeneratedNever().HasColumnName("ID_ITEM_FISCAL");
        // The column is required and stored as varchar(255), which is non-Unicode and holds at
        // most 255 characters.
        builder.Property(e => e.Chave).IsRequired().HasMaxLength(255).IsUnicode(false)
            .HasColumnName("CHAVE");
        builder.Property(e => e.DataProcessamento).HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.DataSolicitacao).HasColumnType("datetime")
            .HasColumnName("DATA_SOLICITACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // If the property still holds its CLR default on insert, EF leaves the column out and the
        // database stores 1.
        builder.Property(e => e.LxStatusIntegracaoFiscal).HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");

        builder.HasOne(d => d.IdItemFiscalNavigation).WithOne(p => p.PrdItemFiscalIntegracaoFiscal)
            .HasForeignKey<PrdItemFiscalIntegracaoFiscal>(d => d.IdItemFiscal)
            .HasConstraintName("FK_PRD_ITEM_FISCAL_IN_14131048");
    }
}
