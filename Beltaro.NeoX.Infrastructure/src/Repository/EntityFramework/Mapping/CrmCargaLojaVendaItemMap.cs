/*
 * Maps CrmCargaLojaVendaItem to LX_CRM.CRM_CARGA_LOJA_VENDA_ITEM for EF Core, setting the key,
 * four named indexes, column names and types, database defaults and four foreign keys with fixed
 * constraint names. Every indexed column is also a foreign-key column configured at the end, so
 * renaming one of those properties means updating both its index and its relationship. The
 * relationships tie each item to an IdAtendimentoCarga row, a referenced item row, an IdSku row
 * and an IdStkRomaneioItem row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCargaLojaVendaItemMap : IEntityTypeConfiguration<CrmCargaLojaVendaItem>
{
    public void Configure(EntityTypeBuilder<CrmCargaLojaVendaItem> builder)
    {
        builder.HasKey(e => e.IdAtendimentoCargaItem).HasName("XPK_CRM_CARGA_LOJA_VENDA_ITEM");

        builder.ToTable("CRM_CARGA_LOJA_VENDA_ITEM", "LX_CRM");

        builder.HasIndex(e => e.IdAtendimentoCarga, "IX_ID_ATENDIMENTO_CARGA");

        builder.HasIndex(e => e.IdAtendimentoCargaItemRef, "IX_ID_ATENDIMENTO_CARGA_ITEM_REF");

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

        builder.HasIndex(e => e.IdStkRomaneioItem, "IX_ID_STK_ROMANEIO_ITEM");

        builder.Property(e => e.IdAtendimentoCargaItem).HasColumnName("ID_ATENDIMENTO_CARGA_ITEM");
        // The money columns in this table keep two decimal places and at most twelve digits before
        // the point.
        builder.Property(e => e.DescontoItem)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("DESCONTO_ITEM");
        // ((1)) is a database default, so on insert EF Core leaves the column out whenever the
        // property holds its type's default value, and the database then stores 1.
        builder.Property(e => e.FatorDevolucao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("FATOR_DEVOLUCAO");
        builder.Property(e => e.IdAtendimentoCarga).HasColumnName("ID_ATENDIMENTO_CARGA");
        builder.Property(e => e.IdAtendimentoCargaItemRef).HasColumnName("ID_ATENDIMENTO_CARGA_ITEM_REF");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkRomaneioItem).HasColumnName("ID_STK_ROMANEIO_ITEM");
        // The three Indica flags are NOT NULL and follow the same insert rule as FatorDevolucao,
        // ending up as 1 when left at their type's default.
        builder.Property(e => e.IndicaItemFiscal)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("INDICA_ITEM_FISCAL");
        builder.Property(e => e.IndicaItemPedido)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("INDICA_ITEM_PEDIDO");
        builder.Property(e => e.IndicaItemVenda)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("INDICA_ITEM_VENDA");
        builder.Property(e => e.LxTipoItem).HasColumnName("LX_TIPO_ITEM");
        builder.Property(e => e.PrecoLiquido)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("PRECO_LIQUIDO");
        builder.Property(e => e.Qtde).HasColumnName("QTDE");
        builder.Property(e => e.ValorLiquidoPago)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_LIQUIDO_PAGO");

        // ClientSetNull means that deleting a tracked carga makes EF Core null IdAtendimentoCarga
        // on the items it has loaded, while the database constraint takes no action, so rows that
        // were not loaded still block the delete.
        builder.HasOne(d => d.IdAtendimentoCargaNavigation).WithMany(p => p.CrmCargaLojaVendaItems)
            .HasForeignKey(d => d.IdAtendimentoCarga)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_5AB6066B");

        // On the referenced row, InverseIdAtendimentoCargaItemRefNavigation collects every item
        // whose IdAtendimentoCargaItemRef points at it.
        builder.HasOne(d => d.IdAtendimentoCargaItemRefNavigation).WithMany(p => p.InverseIdAtendimentoCargaItemRefNavigation)
            .HasForeignKey(d => d.IdAtendimentoCargaItemRef)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_98336491");

        // The same ClientSetNull rule as the carga link applies here when a SKU row is deleted.
        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.CrmCargaLojaVendaItems)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_0B768DDF");

        builder.HasOne(d => d.IdStkRomaneioItemNavigation).WithMany(p => p.CrmCargaLojaVendaItems)
            .HasForeignKey(d => d.IdStkRomaneioItem)
            .HasConstraintName("FK_CRM_CARGA_LOJA_VEN_DB2BEF80");
    }
}
