/*
 * Maps the StkRomaneioItem entity onto the STK_ROMANEIO_ITEM table in the LX_STK schema for Entity
 * Framework Core. It fixes the key, column names, SQL types, named indexes and foreign-key
 * relationships. EF Core calls Configure once while building the model after the class is applied
 * to the context, and it reuses the cached model for every query and save. Queries and migrations
 * use the names given here, so renaming a column on either side requires the same rename on the
 * other.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioItemMap : IEntityTypeConfiguration<StkRomaneioItem>
{
    public void Configure(EntityTypeBuilder<StkRomaneioItem> builder)
    {
        // The primary key constraint name only affects generated schema and migrations; EF still
        // identifies rows by IdStkRomaneioItem.
        builder.HasKey(e => e.IdStkRomaneioItem).HasName("XPK_STK_ROMANEIO_ITEM");

        builder.ToTable("STK_ROMANEIO_ITEM", "LX_STK");

        // Column order in this composite index matters: it can serve filters on IdStkDeposito
        // alone or together with LxStatusRomaneio, but not on DataStkMov alone. Fill factor 80 is
        // a SQL Server option that leaves about 20 percent of each leaf page empty when the index
        // is built or rebuilt, so inserts split pages less often.
        builder.HasIndex(e => new { e.IdStkDeposito, e.LxStatusRomaneio, e.DataStkMov }, "IX_FINALIZACAO_COLETA").HasFillFactor(80);

        builder.HasIndex(e => e.IdLgePedidoItem, "IX_ID_LGE_PEDIDO_ITEM");

        // Fill factor 95 leaves only about 5 percent free per page, which packs keys more densely
        // than the 80 used on two of the composite indexes.
        builder.HasIndex(e => e.IdSku, "IX_ID_SKU").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkCusto, "IX_ID_STK_CUSTO").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkDepositoDestino, "IX_ID_STK_DEPOSITO_DESTINO").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO");

        builder.HasIndex(e => new { e.IdStkRomaneio, e.IdSku }, "IX_ID_STK_ROMANEIO_ID_SKU");

        builder.HasIndex(e => e.IdStkRomaneioItemRelacionado, "IX_ID_STK_ROMANEIO_ITEM_RELACIONADO");

        builder.HasIndex(e => new { e.LxFatorStkMovQtde, e.QtdeRomaneioItem }, "IX_LX_FATOR_STK_MOV_QTDE_QTDE_ROMANEIO_ITEM").HasFillFactor(80);

        builder.HasIndex(e => new { e.LxStatusRomaneio, e.IdSku, e.IdBeltaro, e.IdStkDeposito }, "IX_LX_STATUS_ROMANEIO_ID_SKU").HasFillFactor(95);

        builder.Property(e => e.IdStkRomaneioItem).HasColumnName("ID_STK_ROMANEIO_ITEM");
        // SQL Server datetime rounds times to increments of .000, .003 or .007 seconds and cannot
        // hold dates before 1753, so a DateTime written here may read back slightly different.
        builder.Property(e => e.DataStkMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_STK_MOV");
        builder.Property(e => e.IdLgePedidoItem).HasColumnName("ID_LGE_PEDIDO_ITEM");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkCusto).HasColumnName("ID_STK_CUSTO");
        builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");
        builder.Property(e => e.IdStkDepositoDestino).HasColumnName("ID_STK_DEPOSITO_DESTINO");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.IdStkRomaneioItemRelacionado).HasColumnName("ID_STK_ROMANEIO_ITEM_RELACIONADO");
        builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");
        builder.Property(e => e.LxFatorStkMovQtde).HasColumnName("LX_FATOR_STK_MOV_QTDE");
        builder.Property(e => e.LxFatorStkMovValor).HasColumnName("LX_FATOR_STK_MOV_VALOR");
        builder.Property(e => e.LxStatusRomaneio).HasColumnName("LX_STATUS_ROMANEIO");
        // numeric(15, 5) keeps 5 decimal places and 10 integer digits, so the largest storable
        // quantity is 9999999999.99999.
        builder.Property(e => e.QtdeRomaneioItem)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ROMANEIO_ITEM");
        builder.Property(e => e.QtdeRomaneioItemRetornado)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ROMANEIO_ITEM_RETORNADO");
        // Money columns use numeric(15, 2), which allows two decimals and up to 13 integer digits.
        builder.Property(e => e.ValorAcrescimoItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ACRESCIMO_ITEM");
        builder.Property(e => e.ValorAdicionalCmGerencial)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ADICIONAL_CM_GERENCIAL");
        builder.Property(e => e.ValorCompoeMedio)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_COMPOE_MEDIO");
        builder.Property(e => e.ValorDescontoItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESCONTO_ITEM");
        builder.Property(e => e.ValorRomaneioItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ROMANEIO_ITEM");

        // With ClientSetNull, when the principal is deleted, EF sets IdSku to null on dependents
        // it is tracking and configures no cascade in the database. Relationships without OnDelete
        // keep EF's default, which depends on whether the foreign key is nullable.
        builder.HasOne(d => d.PrdSkuProduto).WithMany(p => p.StkRomaneioItems)
            .HasForeignKey(d => d.IdSku)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_99624A14");

        builder.HasOne(d => d.IdStkCustoNavigation).WithMany(p => p.StkRomaneioItems)
            .HasForeignKey(d => d.IdStkCusto)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_21FE5CCE");

        builder.HasOne(d => d.IdStkDepositoNavigation).WithMany(p => p.StkRomaneioItemStkDepositos)
            .HasForeignKey(d => d.IdStkDeposito)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_3C11C841");

        builder.HasOne(d => d.IdStkDepositoDestinoNavigation).WithMany(p => p.StkRomaneioItemStkDepositoDestinos)
            .HasForeignKey(d => d.IdStkDepositoDestino)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_15E1B477");

        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkRomaneioItems)
            .HasForeignKey(d => d.IdStkRomaneio)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_73B7C6F4");

        // This relationship is a self-reference: an item may point at another row of the same
        // table, and the inverse collection lists every item that points at it.
        builder.HasOne(d => d.IdStkRomaneioItemRelacionadoNavigation).WithMany(p => p.InverseIdStkRomaneioItemRelacionadoNavigation)
            .HasForeignKey(d => d.IdStkRomaneioItemRelacionado)
            .HasConstraintName("FK_STK_ROMANEIO_ITEM_14CCA153");
    }
}
