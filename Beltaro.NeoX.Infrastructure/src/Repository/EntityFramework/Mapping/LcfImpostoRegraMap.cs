/*
 * Describes to Entity Framework Core how the LcfImpostoRegra entity is stored in the SQL Server
 * table LCF_IMPOSTO_REGRA of schema LX_LCF: its key, its single-column and date-range indexes,
 * each column's name, type and default, and its links to principal entities. Configure does all of
 * this on one EntityTypeBuilder in a fixed sequence: key and table first, then indexes, then
 * scalar properties, then relationships, and last the partial hook OnConfigurePartial. Later
 * fluent calls on the same property, index or relationship replace earlier ones, so whatever the
 * hook sets wins over the settings made here. The resulting metadata drives both query translation
 * and any migrations generated from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LcfImpostoRegraMap : IEntityTypeConfiguration<LcfImpostoRegra>
    {
        /// <summary>
        /// EF Core calls this while it builds the model for a context; the finished model is cached
        /// per context type, so edits here take effect only when a new model is built, in practice
        /// on the next start of the process.
        /// </summary>
        public void Configure(EntityTypeBuilder<LcfImpostoRegra> builder)
        {
            // Names the primary key constraint XPK_LCF_IMPOSTO_REGRA, so generated migrations
            // create and later drop it under that name instead of EF's default PK_ name.
            builder.HasKey(e => e.IdImpostoRegra)
                .HasName("XPK_LCF_IMPOSTO_REGRA");

            // The second argument is the schema; without it the table would be looked for in the
            // connection's default schema.
            builder.ToTable("LCF_IMPOSTO_REGRA", "LX_LCF");

            // Each HasIndex takes the database index name as its second argument; these indexes
            // are non-unique because IsUnique is never called, so they speed lookups by a foreign
            // key without limiting how many rules share a value.
            builder.HasIndex(e => e.IdAgrupadorRegraFilial, "IX_ID_AGRUPADOR_REGRA_FILIAL");

            builder.HasIndex(e => e.IdAgrupadorRegraPfj, "IX_ID_AGRUPADOR_REGRA_PFJ");

            builder.HasIndex(e => e.IdAgrupadorRegraPrd, "IX_ID_AGRUPADOR_REGRA_PRD");

            builder.HasIndex(e => e.IdCfopExterior, "IX_ID_CFOP_EXTERIOR");

            builder.HasIndex(e => e.IdCfopInterestadual, "IX_ID_CFOP_INTERESTADUAL");

            builder.HasIndex(e => e.IdCfopObrigatorio, "IX_ID_CFOP_OBRIGATORIO");

            builder.HasIndex(e => e.IdClassifFiscalFinal, "IX_ID_CLASSIF_FISCAL_FINAL");

            builder.HasIndex(e => e.IdClassifFiscalInicial, "IX_ID_CLASSIF_FISCAL_INICIAL");

            // HasFillFactor is a SQL Server option: index pages are built 80% full, leaving 20% of
            // each page free so inserts of new values need fewer page splits.
            builder.HasIndex(e => e.IdCodigoBeneficioFiscal, "IX_ID_CODIGO_BENEFICIO_FISCAL")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCodOrigemMercadoria, "IX_ID_COD_ORIGEM_MERCADORIA");

            builder.HasIndex(e => e.IdEnquadramentoLegal, "IX_ID_ENQUADRAMENTO_LEGAL");

            builder.HasIndex(e => e.IdFinalidadeItemFiscal, "IX_ID_FINALIDADE_ITEM_FISCAL");

            builder.HasIndex(e => e.IdFinalidadeOperacao, "IX_ID_FINALIDADE_OPERACAO");

            builder.HasIndex(e => e.IdFinalidadeStkMov, "IX_ID_FINALIDADE_STK_MOV");

            builder.HasIndex(e => e.IdFormula, "IX_ID_FORMULA");

            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

            builder.HasIndex(e => e.IdImpostoCst, "IX_ID_IMPOSTO_CST");

            builder.HasIndex(e => e.IdImpostoModalidadeBase, "IX_ID_IMPOSTO_MODALIDADE_BASE");

            builder.HasIndex(e => e.IdIndicadorFiscalFilial, "IX_ID_INDICADOR_FISCAL_FILIAL");

            builder.HasIndex(e => e.IdIndicadorFiscalPfj, "IX_ID_INDICADOR_FISCAL_PFJ");

            builder.HasIndex(e => e.IdMotivoDesoneracao, "IX_ID_MOTIVO_DESONERACAO");

            builder.HasIndex(e => e.IdMunicipioDestino, "IX_ID_MUNICIPIO_DESTINO");

            builder.HasIndex(e => e.IdMunicipioOrigem, "IX_ID_MUNICIPIO_ORIGEM");

            builder.HasIndex(e => e.IdNaturezaReceita, "IX_ID_NATUREZA_RECEITA");

            builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            builder.HasIndex(e => e.IdPaisDestino, "IX_ID_PAIS_DESTINO");

            builder.HasIndex(e => e.IdPaisOrigem, "IX_ID_PAIS_ORIGEM");

            builder.HasIndex(e => e.IdRegimeTributarioFilial, "IX_ID_REGIME_TRIBUTARIO_FILIAL");

            builder.HasIndex(e => e.IdRegimeTributarioPfj, "IX_ID_REGIME_TRIBUTARIO_PFJ");

            builder.HasIndex(e => e.IdUfDestino, "IX_ID_UF_DESTINO");

            builder.HasIndex(e => e.IdUfOrigem, "IX_ID_UF_ORIGEM");

            // The XIE_ indexes cover columns already indexed by the IX_ entries above; EF tells
            // indexes apart by name, so both are kept in the model and a migration creates two
            // separate indexes over the same column. Removing either line makes the next migration
            // drop that index from the database.
            builder.HasIndex(e => e.IdRegimeTributarioFilial, "XIE_10_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdFinalidadeItemFiscal, "XIE_12_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdFinalidadeStkMov, "XIE_13_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdClassifFiscalInicial, "XIE_14_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdClassifFiscalFinal, "XIE_15_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdCodOrigemMercadoria, "XIE_18_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdOperacao, "XIE_1_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdMunicipioOrigem, "XIE_21_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdMunicipioDestino, "XIE_22_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdUfOrigem, "XIE_23_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdUfDestino, "XIE_24_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdPaisOrigem, "XIE_25_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdPaisDestino, "XIE_26_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdImposto, "XIE_27_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdImpostoModalidadeBase, "XIE_29_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdFinalidadeOperacao, "XIE_2_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdImpostoCst, "XIE_32_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdAgrupadorRegraPrd, "XIE_34_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdAgrupadorRegraFilial, "XIE_35_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdAgrupadorRegraPfj, "XIE_36_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdIndicadorFiscalPfj, "XIE_3_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdPais, "XIE_4_LCF_IMPOSTO_REGRA");

            builder.HasIndex(e => e.IdIndicadorFiscalFilial, "XIE_5_LCF_IMPOSTO_REGRA");

            // The composite index leads with VigenciaDe, so it can be sought by the start date
            // alone or by both dates, but not by VigenciaAte alone; a fill factor of 95 leaves 5%
            // of each page free.
            builder.HasIndex(e => new { e.VigenciaDe, e.VigenciaAte }, "XIE_6_LCF_IMPOSTO_REGRA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdRegimeTributarioPfj, "XIE_9_LCF_IMPOSTO_REGRA");

            // ValueGeneratedNever means neither EF nor the database supplies IdImpostoRegra: the
            // caller must set it before adding the entity, and EF sends whatever the property
            // holds, so two new rules with the same value collide in the change tracker or on the
            // primary key.
            builder.Property(e => e.IdImpostoRegra).HasColumnName("ID_IMPOSTO_REGRA").ValueGeneratedNever();
            // numeric(13, 10) keeps 10 digits after the point and 3 before it, so the largest
            // value that fits is 999.9999999999; 18.5 is stored as 18.5000000000, while 1000 does
            // not fit and the save fails. Every Porc and credit rate column below uses the same
            // precision and limit.
            builder.Property(e => e.AliquotaImposto)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("ALIQUOTA_IMPOSTO");
            // HasMaxLength with IsUnicode(false) maps to varchar(20); EF Core does not check the
            // length itself, so a longer code is only rejected by the database during SaveChanges,
            // not when it is assigned.
            builder.Property(e => e.CodClassifFiscalFinal)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CLASSIF_FISCAL_FINAL");
            builder.Property(e => e.CodClassifFiscalInicial)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CLASSIF_FISCAL_INICIAL");
            // Non-Unicode storage means free text such as this description is kept in the column
            // collation's code page, so characters outside it are not stored as typed.
            builder.Property(e => e.DescImpostoRegra)
                .HasMaxLength(90)
                .IsUnicode(false)
                .HasColumnName("DESC_IMPOSTO_REGRA");
            // The CEST bounds are kept as text next to the IdCestInicial and IdCestFinal columns
            // below; the two pairs are stored independently and nothing in this mapping keeps them
            // in step.
            builder.Property(e => e.CodCestFinal)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CEST_FINAL");
            builder.Property(e => e.CodCestInicial)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CEST_INICIAL");
            // Foreign-key columns only need a name here: their SQL types come from the CLR
            // property types by EF's conventions, and nullability follows whether each property
            // type is nullable.
            builder.Property(e => e.IdAgrupadorRegraFilial).HasColumnName("ID_AGRUPADOR_REGRA_FILIAL");
            builder.Property(e => e.IdAgrupadorRegraPfj).HasColumnName("ID_AGRUPADOR_REGRA_PFJ");
            builder.Property(e => e.IdCestInicial).HasColumnName("ID_CEST_INICIAL");
            builder.Property(e => e.IdCestFinal).HasColumnName("ID_CEST_FINAL");
            builder.Property(e => e.IdAgrupadorRegraPrd).HasColumnName("ID_AGRUPADOR_REGRA_PRD");
            builder.Property(e => e.IdCfopExterior).HasColumnName("ID_CFOP_EXTERIOR");
            builder.Property(e => e.IdCfopInterestadual).HasColumnName("ID_CFOP_INTERESTADUAL");
            builder.Property(e => e.IdCfopObrigatorio).HasColumnName("ID_CFOP_OBRIGATORIO");
            builder.Property(e => e.IdClassifFiscalFinal).HasColumnName("ID_CLASSIF_FISCAL_FINAL");
            builder.Property(e => e.IdClassifFiscalInicial).HasColumnName("ID_CLASSIF_FISCAL_INICIAL");
            builder.Property(e => e.IdCodOrigemMercadoria).HasColumnName("ID_COD_ORIGEM_MERCADORIA");
            builder.Property(e => e.IdCodigoBeneficioFiscal).HasColumnName("ID_CODIGO_BENEFICIO_FISCAL");
            builder.Property(e => e.IdEnquadramentoLegal).HasColumnName("ID_ENQUADRAMENTO_LEGAL");
            builder.Property(e => e.IdFinalidadeItemFiscal).HasColumnName("ID_FINALIDADE_ITEM_FISCAL");
            builder.Property(e => e.IdFinalidadeOperacao).HasColumnName("ID_FINALIDADE_OPERACAO");
            builder.Property(e => e.IdFinalidadeStkMov).HasColumnName("ID_FINALIDADE_STK_MOV");
            builder.Property(e => e.IdFormula).HasColumnName("ID_FORMULA");
            builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
            builder.Property(e => e.IdImpostoCst).HasColumnName("ID_IMPOSTO_CST");
            builder.Property(e => e.IdImpostoModalidadeBase).HasColumnName("ID_IMPOSTO_MODALIDADE_BASE");
            builder.Property(e => e.IdImpostoRegraOrigem).HasColumnName("ID_IMPOSTO_REGRA_ORIGEM");
            builder.Property(e => e.IdIndicadorFiscalFilial).HasColumnName("ID_INDICADOR_FISCAL_FILIAL");
            builder.Property(e => e.IdIndicadorFiscalPfj).HasColumnName("ID_INDICADOR_FISCAL_PFJ");
            builder.Property(e => e.IdBeltaroLocal).HasColumnName("ID_BELTARO_LOCAL");
            builder.Property(e => e.IdBeltaroLocalOrigem).HasColumnName("ID_BELTARO_LOCAL_ORIGEM");
            builder.Property(e => e.IdMotivoDesoneracao).HasColumnName("ID_MOTIVO_DESONERACAO");
            builder.Property(e => e.IdMunicipioDestino).HasColumnName("ID_MUNICIPIO_DESTINO");
            builder.Property(e => e.IdMunicipioOrigem).HasColumnName("ID_MUNICIPIO_ORIGEM");
            builder.Property(e => e.IdNaturezaReceita).HasColumnName("ID_NATUREZA_RECEITA");
            builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
            builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
            builder.Property(e => e.IdPaisDestino).HasColumnName("ID_PAIS_DESTINO");
            builder.Property(e => e.IdPaisOrigem).HasColumnName("ID_PAIS_ORIGEM");
            builder.Property(e => e.IdRegimeTributarioFilial).HasColumnName("ID_REGIME_TRIBUTARIO_FILIAL");
            builder.Property(e => e.IdRegimeTributarioPfj).HasColumnName("ID_REGIME_TRIBUTARIO_PFJ");
            builder.Property(e => e.IdUfDestino).HasColumnName("ID_UF_DESTINO");
            builder.Property(e => e.IdUfOrigem).HasColumnName("ID_UF_ORIGEM");
            // Flags and counters like these also take their SQL types from the property types; no
            // default is configured for them, so EF writes whatever the entity holds on insert.
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.IndicaCompartilhar).HasColumnName("INDICA_COMPARTILHAR");
            builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");
            builder.Property(e => e.IndicaListaNcm).HasColumnName("INDICA_LISTA_NCM");
            builder.Property(e => e.IndicaOperacaoInterestadual).HasColumnName("INDICA_OPERACAO_INTERESTADUAL");
            builder.Property(e => e.LxFormulaImposto).HasColumnName("LX_FORMULA_IMPOSTO");
            builder.Property(e => e.LxIncidencia).HasColumnName("LX_INCIDENCIA");
            builder.Property(e => e.LxIndicadorPresenca).HasColumnName("LX_INDICADOR_PRESENCA");
            builder.Property(e => e.Pontuacao).HasColumnName("PONTUACAO");
            builder.Property(e => e.IdImpostoRegraExterno).HasColumnName("ID_IMPOSTO_REGRA_EXTERNO");
            builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");
            builder.Property(e => e.IdCreditoPresumido).HasColumnName("ID_CREDITO_PRESUMIDO");
            builder.Property(e => e.IdClassTrib).HasColumnName("ID_CLASS_TRIB");
            // Same numeric(13, 10) limit as AliquotaImposto: up to 3 integer digits and 10
            // decimals.
            builder.Property(e => e.PorcDiferimento)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_DIFERIMENTO");
            // The property name and the column name are spelled differently, so code uses
            // PorReducaoAliquotaImpostoCreitoPresumido while SQL and migrations see
            // PORC_REDUCAO_ALIQUOTA_IMPOSTO_CREDITO_PRESUMIDO; this HasColumnName call is the only
            // link between the two.
            builder.Property(e => e.PorReducaoAliquotaImpostoCreitoPresumido)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_REDUCAO_ALIQUOTA_IMPOSTO_CREDITO_PRESUMIDO");
            builder.Property(e => e.AliquotaCreditoPresumido)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("ALIQUOTA_CREDITO_PRESUMIDO");
            builder.Property(e => e.PorcMargemAgregada)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_MARGEM_AGREGADA");
            builder.Property(e => e.PorcPagamento)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_PAGAMENTO");
            builder.Property(e => e.PorcRecuperacao)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_RECUPERACAO");
            builder.Property(e => e.PorcReducaoBase)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_REDUCAO_BASE");
            builder.Property(e => e.PorcRetencao)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_RETENCAO");
            // varchar(250): the same database-side length check as the codes above applies to
            // texts longer than 250 characters.
            builder.Property(e => e.TextoLegalComplementarNf)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("TEXTO_LEGAL_COMPLEMENTAR_NF");
            // HasDefaultValueSql makes EF treat the column as store-generated on insert: if the
            // property still holds its CLR default when the entity is added, EF leaves it out of
            // the INSERT, SQL Server fills it with newid(), and EF reads the new value back into
            // the entity. A value set in code is sent as is.
            builder.Property(e => e.UidImpostoRegra)
                .HasDefaultValueSql("(newid())")
                .HasColumnName("UID_IMPOSTO_REGRA");
            // numeric(15, 5) keeps 5 decimals and 10 integer digits, so values up to
            // 9999999999.99999 fit.
            builder.Property(e => e.ValorAliquota)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("VALOR_ALIQUOTA");
            // datetime rather than datetime2: SQL Server stores times in steps of about 3 ms and
            // rejects DateTime.MinValue, so a time read back can differ slightly from the one
            // written.
            builder.Property(e => e.VigenciaAte)
                .HasColumnType("datetime")
                .HasColumnName("VIGENCIA_ATE");
            // getdate() yields the database server's local date and time, not UTC, and applies
            // only when EF omits the column on insert, that is, when VigenciaDe still holds its
            // CLR default; a rule added with an explicit start date keeps that date.
            builder.Property(e => e.VigenciaDe)
                .HasColumnType("datetime")
                .HasDefaultValueSql("(getdate())")
                .HasColumnName("VIGENCIA_DE");

            // Each HasOne/WithMany pair ties one navigation on this entity to one collection on
            // the principal; a collection can take part in only one relationship, so these three
            // keys must keep naming three different collections. HasConstraintName fixes the
            // foreign key name migrations use.
            builder.HasOne(d => d.IdAgrupadorRegraFilialNavigation).WithMany(p => p.LcfImpostoRegraIdAgrupadorRegraFilialNavigations)
                .HasForeignKey(d => d.IdAgrupadorRegraFilial)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_F4ADC512");

            builder.HasOne(d => d.IdAgrupadorRegraPfjNavigation).WithMany(p => p.LcfImpostoRegraIdAgrupadorRegraPfjNavigations)
                .HasForeignKey(d => d.IdAgrupadorRegraPfj)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_DA80F5FA");

            builder.HasOne(d => d.IdAgrupadorRegraPrdNavigation).WithMany(p => p.LcfImpostoRegraIdAgrupadorRegraPrdNavigations)
                .HasForeignKey(d => d.IdAgrupadorRegraPrd)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_FFFD8BCF");

            builder.HasOne(d => d.IdCfopExteriorNavigation).WithMany(p => p.LcfImpostoRegraIdCfopExteriorNavigations)
                .HasForeignKey(d => d.IdCfopExterior)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_DF4B60F5");

            builder.HasOne(d => d.IdCfopInterestadualNavigation).WithMany(p => p.LcfImpostoRegraIdCfopInterestadualNavigations)
                .HasForeignKey(d => d.IdCfopInterestadual)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_6FCBD8F8");

            builder.HasOne(d => d.IdCfopObrigatorioNavigation).WithMany(p => p.LcfImpostoRegraIdCfopObrigatorioNavigations)
                .HasForeignKey(d => d.IdCfopObrigatorio)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_9F36087A");

            builder.HasOne(d => d.IdClassifFiscalFinalNavigation).WithMany(p => p.LcfImpostoRegraIdClassifFiscalFinalNavigations)
                .HasForeignKey(d => d.IdClassifFiscalFinal)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_3FEF9EE2");

            builder.HasOne(d => d.IdClassifFiscalInicialNavigation).WithMany(p => p.LcfImpostoRegraIdClassifFiscalInicialNavigations)
                .HasForeignKey(d => d.IdClassifFiscalInicial)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_FE0DCCAE");

            // No OnDelete is given for this and the other unmarked relationships, so EF applies
            // its default for each, which depends on whether the foreign key property is nullable.
            builder.HasOne(d => d.IdCodOrigemMercadoriaNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdCodOrigemMercadoria)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_993E3953");

            builder.HasOne(d => d.IdCodigoBeneficioFiscalNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdCodigoBeneficioFiscal)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_89DA6F83");

            builder.HasOne(d => d.IdEnquadramentoLegalNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdEnquadramentoLegal)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_6CFDBE1F");

            builder.HasOne(d => d.IdFinalidadeItemFiscalNavigation).WithMany(p => p.LcfImpostoRegraIdFinalidadeItemFiscalNavigations)
                .HasForeignKey(d => d.IdFinalidadeItemFiscal)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_81C2742E");

            builder.HasOne(d => d.IdFinalidadeOperacaoNavigation).WithMany(p => p.LcfImpostoRegraIdFinalidadeOperacaoNavigations)
                .HasForeignKey(d => d.IdFinalidadeOperacao)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_480FCBE2");

            builder.HasOne(d => d.IdFinalidadeStkMovNavigation).WithMany(p => p.LcfImpostoRegraIdFinalidadeStkMovNavigations)
                .HasForeignKey(d => d.IdFinalidadeStkMov)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_39555719");

            builder.HasOne(d => d.IdFormulaNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdFormula)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_5A563E23");

            // ClientSetNull: when the IdImpostoNavigation principal is deleted, EF sets IdImposto
            // to null on the rules it is tracking, and the database constraint has no cascade, so
            // deleting a principal still referenced by rules that were not loaded is refused by
            // the database. If IdImposto cannot hold null, SaveChanges fails instead.
            builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_890F0758");

            // Same ClientSetNull delete behavior as the IdImposto link, applied to IdImpostoCst.
            builder.HasOne(d => d.IdImpostoCstNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdImpostoCst)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_9A45734D");

            // Same ClientSetNull delete behavior, applied to IdImpostoModalidadeBase.
            builder.HasOne(d => d.IdImpostoModalidadeBaseNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdImpostoModalidadeBase)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_9F6BBAB8");

            builder.HasOne(d => d.IdIndicadorFiscalFilialNavigation).WithMany(p => p.LcfImpostoRegraIdIndicadorFiscalFilialNavigations)
                .HasForeignKey(d => d.IdIndicadorFiscalFilial)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_6D27045E");

            builder.HasOne(d => d.IdIndicadorFiscalPfjNavigation).WithMany(p => p.LcfImpostoRegraIdIndicadorFiscalPfjNavigations)
                .HasForeignKey(d => d.IdIndicadorFiscalPfj)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_99CAD58B");

            builder.HasOne(d => d.IdMotivoDesoneracaoNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdMotivoDesoneracao)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_D65699E3");

            // Same ClientSetNull delete behavior, applied to IdOperacao.
            builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.LcfImpostoRegras)
                .HasForeignKey(d => d.IdOperacao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_B18222F3");

            builder.HasOne(d => d.IdRegimeTributarioFilialNavigation).WithMany(p => p.LcfImpostoRegraIdRegimeTributarioFilialNavigations)
                .HasForeignKey(d => d.IdRegimeTributarioFilial)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_0D9D7123");

            builder.HasOne(d => d.IdRegimeTributarioPfjNavigation).WithMany(p => p.LcfImpostoRegraIdRegimeTributarioPfjNavigations)
                .HasForeignKey(d => d.IdRegimeTributarioPfj)
                .HasConstraintName("FK_LCF_IMPOSTO_REGRA_3EB700D9");

            // Called last, so any setting the hook makes on a property, index or relationship
            // configured above replaces the one made here; when no part of the class gives the
            // method a body, the call does nothing.
            OnConfigurePartial(builder);
        }

        /// <summary>
        /// A partial method without a body is implicitly private and returns void; another part of
        /// LcfImpostoRegraMap may supply one implementation to extend or override this mapping
        /// without editing Configure.
        /// </summary>
        partial void OnConfigurePartial(EntityTypeBuilder<LcfImpostoRegra> builder);
    }
}
