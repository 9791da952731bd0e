/*
 * Maps the StkLojaSortimentoSku entity onto table LX_STK.STK_LOJA_SORTIMENTO_SKU for EF Core.
 * Configure sets a named primary key, six single-column indexes, a column name for each property,
 * a fixed decimal type for the quantity and sales fields, and five foreign-key relationships to
 * navigation entities. The key, index and constraint names matter for schema generated from this
 * model, such as migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkLojaSortimentoSkuMap : IEntityTypeConfiguration<StkLojaSortimentoSku>
{
    public void Configure(EntityTypeBuilder<StkLojaSortimentoSku> builder)
    {
        // The key gets its constraint name here; the column name for IdLojaSortimentoSku is set
        // separately below.
        builder.HasKey(e => e.IdLojaSortimentoSku).HasName("XPK_STK_LOJA_SORTIMENTO_SKU");

        builder.ToTable("STK_LOJA_SORTIMENTO_SKU", "LX_STK");

        // HasFillFactor is a SQL Server option: 80 leaves about 20% of each index leaf page empty
        // when the index is built, while the 95 used further down leaves about 5%.
        builder.HasIndex(e => e.IdLgePedido, "IX_ID_LGE_PEDIDO").HasFillFactor(80);

        // No fill factor is given here, so the server default applies to this index.
        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdLojaOrigRemanejamento, "IX_ID_LOJA_ORIG_REMANEJAMENTO").HasFillFactor(80);

        builder.HasIndex(e => e.IdLojaSortimento, "IX_ID_LOJA_SORTIMENTO").HasFillFactor(95);

        builder.HasIndex(e => e.IdSku, "IX_ID_SKU").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO").HasFillFactor(80);

        builder.Property(e => e.IdLojaSortimentoSku).HasColumnName("ID_LOJA_SORTIMENTO_SKU");
        // numeric(15, 5) allows 15 digits with 5 after the point, so the largest value is
        // 9999999999.99999; each of the eleven quantity and sales columns in this map uses the
        // same type.
        builder.Property(e => e.CompraPendente)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("COMPRA_PENDENTE");
        builder.Property(e => e.ConsumoDia)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("CONSUMO_DIA");
        // SQL Server datetime rounds times to increments of roughly 3 milliseconds, so a value
        // read back may differ slightly from the one saved.
        builder.Property(e => e.DataAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");
        // DiasVenda, the Id columns and the indicator and status columns get only a name; their
        // SQL types come from EF Core's defaults for the property types.
        builder.Property(e => e.DiasVenda).HasColumnName("DIAS_VENDA");
        builder.Property(e => e.EstoqueSaldo)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("ESTOQUE_SALDO");
        builder.Property(e => e.IdLgePedido).HasColumnName("ID_LGE_PEDIDO");
        // IdBeltaro is mapped as a column only; no relation or index is declared for it in this
        // map.
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdLojaOrigRemanejamento).HasColumnName("ID_LOJA_ORIG_REMANEJAMENTO");
        builder.Property(e => e.IdLojaSortimento).HasColumnName("ID_LOJA_SORTIMENTO");
        builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.IndicaAlteracaoManual).HasColumnName("INDICA_ALTERACAO_MANUAL");
        builder.Property(e => e.LxStatusGeracaoCompra).HasColumnName("LX_STATUS_GERACAO_COMPRA");
        builder.Property(e => e.NecessidadeReposicao)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("NECESSIDADE_REPOSICAO");
        builder.Property(e => e.NecessidadeReposicaoCalculado)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("NECESSIDADE_REPOSICAO_CALCULADO");
        builder.Property(e => e.QtdeIdeal)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_IDEAL");
        builder.Property(e => e.QtdeMaximo)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MAXIMO");
        builder.Property(e => e.QtdeMinimaCompra)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MINIMA_COMPRA");
        builder.Property(e => e.QtdeMinimo)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_MINIMO");
        builder.Property(e => e.VendaPeriodo1)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("VENDA_PERIODO_1");
        builder.Property(e => e.VendaPeriodo2)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("VENDA_PERIODO_2");

        // No OnDelete is set for these five relationships, so EF Core's default applies to each:
        // cascade delete when the foreign key is required, client set-null when it is nullable.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.StkLojaSortimentoSkuIdLojaNavigations)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_STK_LOJA_SORTIMENT_E12FE60A");

        // Each relationship names its own inverse collection, which keeps IdLoja and
        // IdLojaOrigRemanejamento as separate relationships; swapping the WithMany lambdas would
        // attach rows to the wrong collection.
        builder.HasOne(d => d.IdLojaOrigRemanejamentoNavigation).WithMany(p => p.StkLojaSortimentoSkuIdLojaOrigRemanejamentoNavigations)
            .HasForeignKey(d => d.IdLojaOrigRemanejamento)
            .HasConstraintName("FK_STK_LOJA_SORTIMENT_58265B5C");

        builder.HasOne(d => d.IdLojaSortimentoNavigation).WithMany(p => p.StkLojaSortimentoSkus)
            .HasForeignKey(d => d.IdLojaSortimento)
            .HasConstraintName("FK_STK_LOJA_SORTIMENT_D168802E");

        builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkLojaSortimentoSkus)
            .HasForeignKey(d => d.IdSku)
            .HasConstraintName("FK_STK_LOJA_SORTIMENT_8CB820EC");

        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkLojaSortimentoSkus)
            .HasForeignKey(d => d.IdStkRomaneio)
            .HasConstraintName("FK_STK_LOJA_SORTIMENT_47D79A3A");
    }
}
