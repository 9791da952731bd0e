/*
 * Maps LnfNotaFiscalItemEntradaRomaneio onto the LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_ROMANEIO
 * table for EF Core, giving the key, indexes, columns and both foreign keys the exact names the
 * database already uses. EF Core calls Configure while it builds the model, so these settings
 * apply before any query or save. Each row links one entrada romaneio to one item entrada, and
 * both parent entities expose these rows through a collection with the same name,
 * LnfNotaFiscalItemEntradaRomaneios.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemEntradaRomaneioMap
        : IEntityTypeConfiguration<LnfNotaFiscalItemEntradaRomaneio>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntradaRomaneio> builder)
        {
            builder.HasKey(e => e.IdNotaFiscalItemEntradaRomaneio)
                .HasName("XPK_LNF_NOTA_FISCAL_ITEM_ENTRADA_ROMANEIO");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA_ROMANEIO", "LX_LNF");

            // Each foreign-key column gets its own index with fill factor 95. That leaves 5% of
            // each index page free, so later inserts split fewer pages.
            builder.HasIndex(e => e.IdNotaFiscalEntradaRomaneio, "IX_ID_NOTA_FISCAL_ENTRADA_ROMANEIO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA")
                .HasFillFactor(95);

            builder.Property(e => e.IdNotaFiscalItemEntradaRomaneio)
                .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA_ROMANEIO");

            builder.Property(e => e.ExIdLgePedidoItem)
                .HasColumnName("EX_ID_LGE_PEDIDO_ITEM");

            builder.Property(e => e.ExIdBeltaroPedidoItem)
                .HasColumnName("EX_ID_BELTARO_PEDIDO_ITEM");

            builder.Property(e => e.ExIdSku)
                .HasColumnName("EX_ID_SKU");

            builder.Property(e => e.ExIdStkRomaneioItem)
                .HasColumnName("EX_ID_STK_ROMANEIO_ITEM");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntradaRomaneio)
                .HasColumnName("ID_NOTA_FISCAL_ENTRADA_ROMANEIO");

            builder.Property(e => e.IdNotaFiscalItemEntrada)
                .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");

            // numeric(15, 5) keeps five decimal places and at most ten digits before the point.
            // For example, 1234567890.12345 fits, but a quantity of 10000000000 is rejected by the
            // database on save.
            builder.Property(e => e.QtdeItem)
                .HasColumnName("QTDE_ITEM")
                .HasColumnType("numeric(15, 5)");

            // Scale 2 leaves up to 13 digits before the point, and no more than two decimal places
            // are kept.
            builder.Property(e => e.ValorImpostoCusto)
                .HasColumnName("VALOR_IMPOSTO_CUSTO")
                .HasColumnType("numeric(15, 2)");

            builder.HasOne(d => d.IdNotaFiscalEntradaRomaneioNavigation)
                .WithMany(p => p.LnfNotaFiscalItemEntradaRomaneios)
                .HasForeignKey(d => d.IdNotaFiscalEntradaRomaneio)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_2B1D469C");

            builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation)
                .WithMany(p => p.LnfNotaFiscalItemEntradaRomaneios)
                .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_FC5C64BA");
        }
    }
}
