/*
 * Maps the inbound invoice item entity onto table LNF_NOTA_FISCAL_ITEM_ENTRADA in schema LX_LNF
 * for the Entity Framework Core model. When EF Core applies this configuration, Configure declares
 * the keys and indexes first. It then sets column names, lengths and numeric types, and finally
 * the relationships to lookup, item and parent invoice entities. The composite alternate key and
 * the one-to-one link to the referenced-item view depend on each other, so they must change
 * together.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Stateless configuration for the entity; all behaviour happens inside Configure through the
/// supplied builder.
/// </summary>
public class LnfNotaFiscalItemEntradaMap : IEntityTypeConfiguration<LnfNotaFiscalItemEntrada>
{
    /// <summary>
    /// Calls only record model metadata, so the order of most statements is free; only the names
    /// and types given here reach the database schema or queries.
    /// </summary>
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntrada> builder)
    {
        // The constraint name matters only where EF Core generates schema, such as migrations, so
        // the key matches the database's existing name.
        builder.HasKey(e => e.IdNotaFiscalItemEntrada).HasName("XPK_LNF_NOTA_FISCAL_ITEM_ENTRADA");

        // Pairs the item id with ItemSequencia so the pair can act as the principal side of the
        // view link at the end of Configure. Because ItemSequencia is now part of a key, EF Core
        // refuses to modify it on an entity it already tracks.
        builder.HasAlternateKey(e => new { e.IdNotaFiscalItemEntrada, e.ItemSequencia });

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA", "LX_LNF");

        // Indexes without HasFillFactor use the server's default fill factor.
        builder.HasIndex(e => e.IdCest, "IX_ID_CEST");

        // Fill factor is the percentage of each index leaf page SQL Server fills when the index is
        // built or rebuilt. At 95, five percent of each page stays free for later inserts.
        builder.HasIndex(e => e.IdCfopEntrada, "IX_ID_CFOP_ENTRADA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdClassifFiscalServicoMun, "IX_ID_CLASSIF_FISCAL_SERVICO_MUN");

        // At 80, a fifth of each page stays free, which leaves more room for inserts between
        // rebuilds than the 95 used elsewhere.
        builder.HasIndex(e => e.IdCodigoBeneficioFiscal, "IX_ID_CODIGO_BENEFICIO_FISCAL")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdFinalidadeItem, "IX_ID_FINALIDADE_ITEM")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA");

        builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdOrigemMercadoria, "IX_ID_ORIGEM_MERCADORIA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA")
            .HasFillFactor(95);

        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        // IsUnicode(false) maps strings to varchar instead of nvarchar. HasMaxLength caps the
        // column, here at four characters.
        builder.Property(e => e.CfopSaidaRecebimento)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("CFOP_SAIDA_RECEBIMENTO");
        builder.Property(e => e.CnpjFabricante)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_FABRICANTE");
        builder.Property(e => e.CodItemFiscal)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("COD_ITEM_FISCAL");
        builder.Property(e => e.CodigoBeneficioFiscalUf)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CODIGO_BENEFICIO_FISCAL_UF");
        // Besides the key-related columns, this is one of only two properties marked IsRequired.
        // It becomes NOT NULL, so an insert or update with a null description fails.
        builder.Property(e => e.DescItemFiscal)
            .IsRequired()
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_ITEM_FISCAL");
        builder.Property(e => e.DescRefFornecedor)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("DESC_REF_FORNECEDOR");
        builder.Property(e => e.ExIdItemFiscal).HasColumnName("EX_ID_ITEM_FISCAL");
        builder.Property(e => e.ExIdLgePedidoItem).HasColumnName("EX_ID_LGE_PEDIDO_ITEM");
        builder.Property(e => e.ExIdBeltaroPedidoItem).HasColumnName("EX_ID_BELTARO_PEDIDO_ITEM");
        builder.Property(e => e.Gtin)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("GTIN");
        builder.Property(e => e.IdCest).HasColumnName("ID_CEST");
        builder.Property(e => e.IdCfopEntrada).HasColumnName("ID_CFOP_ENTRADA");
        builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");
        builder.Property(e => e.IdClassifFiscalServicoMun).HasColumnName("ID_CLASSIF_FISCAL_SERVICO_MUN");
        builder.Property(e => e.IdCodigoBeneficioFiscal).HasColumnName("ID_CODIGO_BENEFICIO_FISCAL");
        builder.Property(e => e.IdFinalidadeItem).HasColumnName("ID_FINALIDADE_ITEM");
        builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
        builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
        builder.Property(e => e.IdOrigemMercadoria).HasColumnName("ID_ORIGEM_MERCADORIA");
        builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");
        builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");
        builder.Property(e => e.IndicaFinanceiro).HasColumnName("INDICA_FINANCEIRO");
        // With a SQL default, EF Core leaves this column out of the INSERT whenever the property
        // still holds its CLR default, and the database then stores 1. For a non-nullable
        // property, the CLR default value therefore cannot be written on insert.
        builder.Property(e => e.IndicaProducaoEscalaRelevante)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("INDICA_PRODUCAO_ESCALA_RELEVANTE");
        builder.Property(e => e.IndicaTotalNf).HasColumnName("INDICA_TOTAL_NF");
        builder.Property(e => e.ItemSequencia).HasColumnName("ITEM_SEQUENCIA");
        builder.Property(e => e.NumeroPedido)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_PEDIDO");
        builder.Property(e => e.NumeroPedidoItem)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_PEDIDO_ITEM");
        builder.Property(e => e.NumeroSerie)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_SERIE");
        // No max length is set, so on SQL Server this maps to varchar(max).
        builder.Property(e => e.ObsNotaFiscalItem)
            .IsUnicode(false)
            .HasColumnName("OBS_NOTA_FISCAL_ITEM");
        // numeric(15, 3) keeps 15 digits, 3 of them after the point. The largest weight is
        // 999999999999.999, twelve integer digits.
        builder.Property(e => e.PesoBruto)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PESO_BRUTO");
        builder.Property(e => e.PesoLiquido)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("PESO_LIQUIDO");
        // Quantity keeps five decimal places, which leaves ten integer digits: up to
        // 9999999999.99999.
        builder.Property(e => e.QtdeItem)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ITEM");
        builder.Property(e => e.RefFornecedor)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("REF_FORNECEDOR");
        // Money columns use numeric(15, 2), leaving thirteen integer digits, for example
        // 1234567890123.45.
        builder.Property(e => e.ValorAcrescimoItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ACRESCIMO_ITEM");
        builder.Property(e => e.ValorAcrescimoNf)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ACRESCIMO_NF");
        builder.Property(e => e.ValorAdicionalCmGerencial)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ADICIONAL_CM_GERENCIAL");
        builder.Property(e => e.ValorDescontoItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESCONTO_ITEM");
        builder.Property(e => e.ValorDescontoNf)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESCONTO_NF");
        builder.Property(e => e.ValorDespesa)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_DESPESA");
        builder.Property(e => e.ValorFrete)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_FRETE");
        builder.Property(e => e.ValorImpostoAgregado)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO_AGREGADO");
        builder.Property(e => e.ValorImpostoApuracao)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO_APURACAO");
        builder.Property(e => e.ValorImpostoCusto)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_IMPOSTO_CUSTO");
        builder.Property(e => e.ValorItem)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ITEM");
        builder.Property(e => e.ValorUnitario)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_UNITARIO");
        builder.Property(e => e.ValorItemOriginal)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_ITEM_ORIGINAL");
        builder.Property(e => e.ValorSeguro)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_SEGURO");
        builder.Property(e => e.IndicaConversaoUnidade).HasColumnName("INDICA_CONVERSAO_UNIDADE");
        builder.Property(e => e.IndicaDeParaSkuFornecedor).HasColumnName("INDICA_DE_PARA_SKU_FORNECEDOR");
        builder.Property(e => e.ExIdSkuFornecedor).HasColumnName("EX_ID_SKU_FORNECEDOR");
        builder.Property(e => e.ExIdSkuFornecedorConversao).HasColumnName("EX_ID_SKU_FORNECEDOR_CONVERSAO");

        // Each lookup relationship names its database constraint so generated schema matches the
        // existing table. Whether a link is optional follows from the nullability of its foreign
        // key property on the entity.
        builder.HasOne(d => d.LcfCodEspecificadorSt).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdCest)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_0B05924D");

        builder.HasOne(d => d.LcfCfop).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdCfopEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_FA6CBEB7");

        builder.HasOne(d => d.LcfClassifFiscal).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdClassifFiscal)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_C7EE400C");

        builder.HasOne(d => d.LcfClassifFiscalServico).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdClassifFiscalServicoMun)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_EDCF57AC");

        builder.HasOne(d => d.LcfFinalidadeItem).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdFinalidadeItem)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_99ADECCB");

        builder.HasOne(d => d.PrdItemFiscal).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdItemFiscal)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_3B3C4841");

        // Links the item to its parent invoice through IdNotaFiscalEntrada, which is the
        // collection navigation on the invoice side.
        builder.HasOne(d => d.LnfNotaFiscalEntrada).WithMany(p => p.LnfNotaFiscalItemEntradas)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_617D3590");

        builder.HasOne(d => d.LcfOperacaoFinalidade).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdOperacaoFinalidade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_901E375E");

        builder.HasOne(d => d.LcfOrigemMercadoria).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdOrigemMercadoria)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_AD64AF97");

        builder.HasOne(d => d.TbcUnidadeMedida).WithMany(p => p.LnfNotaFiscalItemEntrada)
            .HasForeignKey(d => d.IdUnidadeMedida)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_529A274B");

        // Unlike the other relationships, this one gets no constraint name, so schema generation
        // would use EF Core's conventional foreign key name.
        builder.HasOne(d => d.PrdExItemFiscal).WithMany(p => p.LnfNotaFiscalItemEntradaExItemFiscal)
            .HasForeignKey(d => d.ExIdItemFiscal);

        // One-to-one link where the view row is the dependent. Its composite foreign key matches
        // the principal key by position, so view.IdNotaFiscalItemEntrada pairs with the item id
        // and view.ItemImpressao pairs with ItemSequencia. A view row with id 10 and ItemImpressao
        // 2 therefore joins the item with id 10 and ItemSequencia 2. Reordering either property
        // list would break the match.
        builder.HasOne(e => e.VwLdcLojaNotaFiscalReferenciadaItem).WithOne(v => v.LnfNotaFiscalItemEntrada)
            .HasForeignKey<VwLdcLojaNotaFiscalReferenciadaItem>(v => new { v.IdNotaFiscalItemEntrada, v.ItemImpressao })
            .HasPrincipalKey<LnfNotaFiscalItemEntrada>(e => new { e.IdNotaFiscalItemEntrada, e.ItemSequencia });
    }
}
