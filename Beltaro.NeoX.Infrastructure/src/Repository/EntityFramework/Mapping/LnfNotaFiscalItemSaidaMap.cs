/*
 * Maps the outbound invoice item entity onto table LNF_NOTA_FISCAL_ITEM_SAIDA for Entity Framework
 * Core, which calls Configure once while it builds the model. Configure sets the named primary
 * key, the indexes and their SQL Server fill factors, and each property's column name. It also
 * fixes string lengths and the non-Unicode storage, the numeric precision and scale, a database
 * default, and the foreign-key relationships to the lookup and header entities. With nullable
 * annotations disabled, EF Core does not infer required strings from nullability, so only explicit
 * IsRequired calls make a string column NOT NULL.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemSaidaMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaida>
    {
        /// <summary>
        /// Order among these fluent calls has no effect on the resulting model; each call only adds
        /// to or overrides settings on the same builder.
        /// </summary>
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaida> builder)
        {
            // The explicit key name replaces the PK_ name EF Core would otherwise generate; this
            // matters wherever EF Core creates or compares schema.
            builder.HasKey(e => e.IdNotaFiscalItemSaida)
            . HasName("XPK_LNF_NOTA_FISCAL_ITEM_SAIDA");

            // The second argument is the schema, so the table resolves to
            // LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA rather than the default schema.
            builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA","LX_LNF");

            // A fill factor of 95 leaves about 5 percent free space in each leaf page when the
            // index is built or rebuilt, trading a little storage for fewer page splits on
            // inserts.
            builder.HasIndex(e => e.IdCest, "IX_ID_CEST")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdCfop, "IX_ID_CFOP")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL")
           .HasFillFactor(95);

            // No fill factor is given here, so this index uses the server's default.
            builder.HasIndex(e => e.IdClassifFiscalServicoMun, "IX_ID_CLASSIF_FISCAL_SERVICO_MUN");

            // At 80, about 20 percent of each leaf page stays free, which is more room for new
            // entries than the 95 used by the other indexes.
            builder.HasIndex(e => e.IdCodigoBeneficioFiscal, "IX_ID_CODIGO_BENEFICIO_FISCAL")
           .HasFillFactor(80);

            builder.HasIndex(e => e.IdFinalidadeItem, "IX_ID_FINALIDADE_ITEM")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA")
               .HasFillFactor(95);

            builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdOrigemMercadoria, "IX_ID_ORIGEM_MERCADORIA")
           .HasFillFactor(95);

            builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA")
               .HasFillFactor(95);

            // Column for the primary key set above.
            builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");

            // IsUnicode(false) with HasMaxLength(20) yields varchar(20) instead of nvarchar. EF
            // Core does not check the length before saving, so longer values reach the database as
            // they are.
            builder.Property(e => e.CnpjFabricante)
                .HasColumnName("CNPJ_FABRICANTE")
                .HasMaxLength(20)
                .IsUnicode(false);

            builder.Property(e => e.CodItemFiscal)
                .HasColumnName("COD_ITEM_FISCAL")
                .HasMaxLength(60)
                .IsUnicode(false);

            builder.Property(e => e.CodigoBeneficioFiscalUf)
                .HasColumnName("CODIGO_BENEFICIO_FISCAL_UF")
                .HasMaxLength(10)
                .IsUnicode(false);

            // Required is explicit because nullable reference checks are disabled, making
            // DESC_ITEM_FISCAL NOT NULL.
            builder.Property(e => e.DescItemFiscal)
                .IsRequired()
                .HasColumnName("DESC_ITEM_FISCAL")
                .HasMaxLength(120)
                .IsUnicode(false);

            // Foreign key column for the PrdExItemFiscal relationship configured at the end of
            // Configure.
            builder.Property(e => e.ExIdItemFiscal).HasColumnName("EX_ID_ITEM_FISCAL");

            builder.Property(e => e.Gtin)
                .HasColumnName("GTIN")
                .HasMaxLength(20)
                .IsUnicode(false);

            builder.Property(e => e.IdCest).HasColumnName("ID_CEST");

            builder.Property(e => e.IdCfop).HasColumnName("ID_CFOP");

            builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");

            builder.Property(e => e.IdClassifFiscalServicoMun).HasColumnName("ID_CLASSIF_FISCAL_SERVICO_MUN");

            builder.Property(e => e.IdCodigoBeneficioFiscal).HasColumnName("ID_CODIGO_BENEFICIO_FISCAL");

            builder.Property(e => e.IdFinalidadeItem).HasColumnName("ID_FINALIDADE_ITEM");

            builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

            builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");

            builder.Property(e => e.IdOrigemMercadoria).HasColumnName("ID_ORIGEM_MERCADORIA");

            builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");

            builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");

            builder.Property(e => e.IndicaFinanceiro).HasColumnName("INDICA_FINANCEIRO");

            // Because of the SQL default, EF Core leaves this column out of the INSERT when the
            // property holds its CLR default, and the database then stores 1. The entity therefore
            // gets the database value, not the one left in the property.
            builder.Property(e => e.IndicaProducaoEscalaRelevante)
                .IsRequired()
                .HasColumnName("INDICA_PRODUCAO_ESCALA_RELEVANTE")
                .HasDefaultValueSql("((1))");

            builder.Property(e => e.IndicaTotalNf).HasColumnName("INDICA_TOTAL_NF");

            builder.Property(e => e.ItemSequencia).HasColumnName("ITEM_SEQUENCIA");

            builder.Property(e => e.NumeroSerie)
                .HasColumnName("NUMERO_SERIE")
                .HasMaxLength(40)
                .IsUnicode(false);

            // No max length is set, so this maps to varchar(max).
            builder.Property(e => e.ObsNotaFiscalItem)
                .HasColumnName("OBS_NOTA_FISCAL_ITEM")
                .IsUnicode(false);

            // numeric(15, 3) allows 12 digits before the decimal point and 3 after, so a weight of
            // 12.3456 is stored with only three decimals.
            builder.Property(e => e.PesoBruto)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PESO_BRUTO");

            builder.Property(e => e.PesoLiquido)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("PESO_LIQUIDO");

            // Quantity keeps five decimals, leaving 10 integer digits; for example,
            // 1234567890.12345 fits exactly.
            builder.Property(e => e.QtdeItem)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ITEM");

            // Monetary columns share numeric(15, 2), whose largest value is 9999999999999.99.
            builder.Property(e => e.ValorAcrescimoItem)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_ITEM");

            builder.Property(e => e.ValorAcrescimoNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_NF");

            builder.Property(e => e.ValorCusto)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_CUSTO");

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

            // Each HasOne/WithMany pair gives the principal a collection back to these items. The
            // constraint names fix the database names of the foreign keys instead of
            // convention-built ones.
            builder.HasOne(d => d.LcfCodEspecificadorSt)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdCest)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_A2ABDD90");

            builder.HasOne(d => d.LcfCfop)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdCfop)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_03376D69");

            builder.HasOne(d => d.LcfClassifFiscal)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdClassifFiscal)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_2262BA92");

            builder.HasOne(d => d.LcfClassifFiscalServico)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdClassifFiscalServicoMun)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_BA503D3C");

            // With ClientSetNull, deleting a principal makes EF Core null this foreign key only on
            // tracked dependents. The database constraint itself gets no cascade, so untracked
            // rows still referencing it block the delete.
            builder.HasOne(d => d.LcfFinalidadeItem)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdFinalidadeItem)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_272E2E1E");

            builder.HasOne(d => d.PrdItemFiscal)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdItemFiscal)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_F0817272");

            // No OnDelete is given, so EF Core's convention applies: cascade when
            // IdNotaFiscalSaida is non-nullable, and ClientSetNull otherwise.
            builder.HasOne(d => d.LnfNotaFiscalSaida)
                .WithMany(p => p.LnfNotaFiscalItemSaidas)
                .HasForeignKey(d => d.IdNotaFiscalSaida)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_436F295D");

            builder.HasOne(d => d.LcfOperacaoFinalidade)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdOperacaoFinalidade)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_048F933C");

            builder.HasOne(d => d.LcfOrigemMercadoria)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdOrigemMercadoria)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_62D0713F");

            builder.HasOne(d => d.TbcUnidadeMedida)
                .WithMany(p => p.LnfNotaFiscalItemSaida)
                .HasForeignKey(d => d.IdUnidadeMedida)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_325C3134");

            // This relationship uses its own inverse collection, separate from the PrdItemFiscal
            // one, so the two foreign keys do not collide. With no constraint name or explicit
            // index, EF Core builds both from conventions.
            builder.HasOne(d => d.PrdExItemFiscal)
                .WithMany(p => p.LnfNotaFiscalItemSaidaExItemFiscal)
                .HasForeignKey(d => d.ExIdItemFiscal);
        }
    }
}
