/*
 * Maps LnfDiAdicaoItem to LX_LNF.LNF_DI_ADICAO_ITEM. Each row ties an LnfDiAdicao to an item
 * fiscal record and carries a quantity, values and a rateio percentage. Only the adição link is
 * configured as a relationship. IdItemFiscal is indexed but has no navigation mapped here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfDiAdicaoItemMap : IEntityTypeConfiguration<LnfDiAdicaoItem>
    {
        public void Configure(EntityTypeBuilder<LnfDiAdicaoItem> builder)
        {
            builder.HasKey(e => e.IdDiAdicaoItem).HasName("XPK_LNF_DI_ADICAO_ITEM");

            builder.ToTable("LNF_DI_ADICAO_ITEM", "LX_LNF");

            builder.HasIndex(e => e.IdDiAdicao, "IX_ID_DI_ADICAO");

            builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

            builder.Property(e => e.IdDiAdicaoItem)
                .HasColumnName("ID_DI_ADICAO_ITEM");
            builder.Property(e => e.ExIdSku)
                .HasColumnName("EX_ID_SKU");
            builder.Property(e => e.IdDiAdicao)
                .HasColumnName("ID_DI_ADICAO");
            builder.Property(e => e.IdItemFiscal)
                .HasColumnName("ID_ITEM_FISCAL");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            // The column is non-Unicode and holds at most 20 characters. It is not marked
            // IsRequired, so whether it can be null follows the property's CLR type.
            builder.Property(e => e.NumeroAtoDrawback)
                .IsUnicode(false)
                .HasMaxLength(20)
                .HasColumnName("NUMERO_ATO_DRAWBACK");
            // numeric(15, 12) gives 3 integer digits and 12 decimals, so a one-third share is
            // stored as 0.333333333333 and 100 still fits.
            builder.Property(e => e.PorcentagemRateio)
                .HasColumnType("numeric(15, 12)")
                .HasColumnName("PORCENTAGEM_RATEIO");
            // numeric(15, 5) holds quantities up to 9999999999.99999.
            builder.Property(e => e.QtdeItem)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ITEM");
            builder.Property(e => e.SequenciaItemAdicao)
                .HasColumnName("SEQUENCIA_ITEM_ADICAO");
            builder.Property(e => e.ValorItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ITEM");
            builder.Property(e => e.ValorItemMoeda)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ITEM_MOEDA");

            // No OnDelete is set, so, unlike the tax rows' ClientSetNull, EF's default for this
            // link decides what deleting an adição does to its items.
            builder.HasOne(d => d.IdDiAdicaoNavigation).WithMany(p => p.LnfDiAdicaoItems)
                .HasForeignKey(d => d.IdDiAdicao)
                .HasConstraintName("FK_LNF_DI_ADICAO_ITEM_923434B2");
        }
    }
}
