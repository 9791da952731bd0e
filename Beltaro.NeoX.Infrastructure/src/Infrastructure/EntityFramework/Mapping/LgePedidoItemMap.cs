/*
 * Maps the LgePedidoItem entity onto the LGE_PEDIDO_ITEM table in schema LX_LGE for Entity
 * Framework Core: its key, secondary indexes, column names and SQL types, and three foreign-key
 * relationships. EF Core runs Configure while it builds the model, once the context registers this
 * configuration. Nothing here runs per query. The names and types must match the existing
 * database, or SQL Server rejects the generated reads and writes at runtime.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class LgePedidoItemMap : IEntityTypeConfiguration<LgePedidoItem>
    {
        public void Configure(EntityTypeBuilder<LgePedidoItem> builder)
        {
            // IsClustered(false) makes the primary key nonclustered on SQL Server, so this key
            // does not set the table's physical row order.
            builder.HasKey(e => e.IdLgePedidoItem)
                    .HasName("XPK_LGE_PEDIDO_ITEM")
                    .IsClustered(false);
            builder.ToTable("LGE_PEDIDO_ITEM", "LX_LGE");
            // Every foreign key column below has its own single-column index, each with fill
            // factor 90, which leaves 10% free space per page for inserts. IdBeltaro has no index
            // here.
            builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdLgePedido, "IX_ID_LGE_PEDIDO")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdLgePedidoItemOrigem, "IX_ID_LGE_PEDIDO_ITEM_ORIGEM")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdLojaSortimentoSku, "IX_ID_LOJA_SORTIMENTO_SKU")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdPedidoStatus, "IX_ID_PEDIDO_STATUS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdPedidoStatusAnterior, "IX_ID_PEDIDO_STATUS_ANTERIOR")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU")
                .HasFillFactor(90);

            builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO")
                .HasFillFactor(90);

            // Every column name is set explicitly because the table uses upper snake case, while
            // EF Core by default uses the property name as the column name.
            builder.Property(e => e.IdLgePedidoItem).HasColumnName("ID_LGE_PEDIDO_ITEM");

            // The SQL Server datetime type, unlike datetime2, starts at year 1753 and stores about
            // 3 ms precision, so the three delivery dates can lose sub-millisecond detail.
            builder.Property(e => e.DataEntregaLimite)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_LIMITE");

            builder.Property(e => e.DataEntregaOriginal)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_ORIGINAL");

            builder.Property(e => e.DataEntregaPrevista)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENTREGA_PREVISTA");

            builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");

            builder.Property(e => e.IdLgePedido).HasColumnName("ID_LGE_PEDIDO");

            builder.Property(e => e.IdLgePedidoItemOrigem).HasColumnName("ID_LGE_PEDIDO_ITEM_ORIGEM");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLojaSortimentoSku).HasColumnName("ID_LOJA_SORTIMENTO_SKU");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdPedidoStatus).HasColumnName("ID_PEDIDO_STATUS");

            builder.Property(e => e.IdPedidoStatusAnterior).HasColumnName("ID_PEDIDO_STATUS_ANTERIOR");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");

            // Together these map to varchar(30), so a supplier item number longer than 30
            // characters is rejected when saved.
            builder.Property(e => e.NumItemFornecedor)
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("NUM_ITEM_FORNECEDOR");

            // numeric(5, 2) allows at most 999.99, so a surcharge or discount percentage of 1000
            // or more cannot be stored.
            builder.Property(e => e.PorcAcrescimoItem)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_ACRESCIMO_ITEM");

            builder.Property(e => e.PorcDescontoItem)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_DESCONTO_ITEM");

            // The unit price keeps three decimal places and up to twelve integer digits.
            builder.Property(e => e.PrecoUnitarioBruto)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PRECO_UNITARIO_BRUTO");

            // All four quantity columns use numeric(15, 5): five decimals and at most ten integer
            // digits, so the largest value is 9999999999.99999.
            builder.Property(e => e.QtdeAlterar)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ALTERAR");

            builder.Property(e => e.QtdeCancelada)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_CANCELADA");

            builder.Property(e => e.QtdeEntregar)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ENTREGAR");

            builder.Property(e => e.QtdePedido)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_PEDIDO");

            // The three columns that take a share of order-level amounts keep two decimals, like
            // the item-level surcharge and discount values.
            builder.Property(e => e.RateioAcrescimoPedido)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("RATEIO_ACRESCIMO_PEDIDO");

            builder.Property(e => e.RateioDescontoPedido)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("RATEIO_DESCONTO_PEDIDO");

            builder.Property(e => e.RateioOutrasDespesas)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("RATEIO_OUTRAS_DESPESAS");

            builder.Property(e => e.ValorAcrescimoItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_ITEM");

            builder.Property(e => e.ValorDescontoItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESCONTO_ITEM");

            // The gross value keeps five decimals and the net value two, so a value carried from
            // gross to net loses its last three decimals.
            builder.Property(e => e.ValorPedidoBruto)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("VALOR_PEDIDO_BRUTO");

            builder.Property(e => e.ValorPedidoLiquido)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_PEDIDO_LIQUIDO");

            // Links each item to its parent order. Without an OnDelete call, EF Core's convention
            // picks the delete behavior from whether IdLgePedido is nullable.
            builder.HasOne(d => d.IdLgePedidoNavigation)
                .WithMany(p => p.LgePedidoItems)
                .HasForeignKey(d => d.IdLgePedido)
                .HasConstraintName("FK_LGE_PEDIDO_ITEM_85DFA449");

            // Self-reference within the same table: an item may point to an origin item, and the
            // origin's inverse collection lists the items that point to it.
            builder.HasOne(d => d.IdLgePedidoItemOrigemNavigation)
                .WithMany(p => p.InverseIdLgePedidoItemOrigemNavigation)
                .HasForeignKey(d => d.IdLgePedidoItemOrigem)
                .HasConstraintName("FK_LGE_PEDIDO_ITEM_A9CB4BC9");

            // With ClientSetNull, deleting a Sku clears IdSku only on items already tracked by the
            // context. The database constraint does not cascade, so rows it does not touch keep
            // blocking the delete.
            builder.HasOne(d => d.IdSkuNavigation)
                .WithMany(p => p.LgePedidoItems)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LGE_PEDIDO_ITEM_80270789");
        }
    }
}
