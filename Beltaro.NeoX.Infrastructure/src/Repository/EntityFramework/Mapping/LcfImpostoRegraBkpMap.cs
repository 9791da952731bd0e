/*
 * Maps the keyless LcfImpostoRegraBkp entity onto table LX_LCF.LCF_IMPOSTO_REGRA_BKP for Entity
 * Framework Core. It sets the column name of each property, and for most text, decimal and date
 * columns it also fixes the SQL type, length and encoding. Other properties take their SQL type
 * from their CLR type by convention. EF Core applies Configure once while it builds the model,
 * when this configuration is registered with the context.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfImpostoRegraBkpMap : IEntityTypeConfiguration<LcfImpostoRegraBkp>
    {
        public void Configure(EntityTypeBuilder<LcfImpostoRegraBkp> builder)
        {
            // With no primary key, EF Core does not track instances of this entity, so rows can be
            // queried but SaveChanges cannot insert, update or delete them, and Find is
            // unavailable.
            builder.HasNoKey();

            // The explicit schema is needed because without it the table would be looked up in the
            // context's default schema.
            builder.ToTable("LCF_IMPOSTO_REGRA_BKP", "LX_LCF");

            // Precision 13 with scale 10 leaves three digits before the point, so 18.5 is stored
            // as 18.5000000000 and 1000 does not fit; without this EF's default decimal mapping
            // would round to two places.
            builder.Property(e => e.AliquotaImposto)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("ALIQUOTA_IMPOSTO");
            // IsUnicode(false) makes this varchar(20) rather than nvarchar, and EF also uses the
            // length when sizing query parameters.
            builder.Property(e => e.CodClassifFiscalFinal)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CLASSIF_FISCAL_FINAL");
            builder.Property(e => e.CodClassifFiscalInicial)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("COD_CLASSIF_FISCAL_INICIAL");
            builder.Property(e => e.DescImpostoRegra)
                .HasMaxLength(90)
                .IsUnicode(false)
                .HasColumnName("DESC_IMPOSTO_REGRA");
            // These properties set only the column name, so their SQL types follow EF's defaults
            // for the entity's CLR types.
            builder.Property(e => e.IdAgrupadorRegraFilial).HasColumnName("ID_AGRUPADOR_REGRA_FILIAL");
            builder.Property(e => e.IdAgrupadorRegraPfj).HasColumnName("ID_AGRUPADOR_REGRA_PFJ");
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
            builder.Property(e => e.IdImpostoRegra).HasColumnName("ID_IMPOSTO_REGRA");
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
            // The flag and indicator properties below likewise map by name only, with type
            // inferred from the property.
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.IndicaCompartilhar).HasColumnName("INDICA_COMPARTILHAR");
            builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");
            builder.Property(e => e.IndicaListaNcm).HasColumnName("INDICA_LISTA_NCM");
            builder.Property(e => e.IndicaOperacaoInterestadual).HasColumnName("INDICA_OPERACAO_INTERESTADUAL");
            builder.Property(e => e.LxFormulaImposto).HasColumnName("LX_FORMULA_IMPOSTO");
            builder.Property(e => e.LxIncidencia).HasColumnName("LX_INCIDENCIA");
            builder.Property(e => e.LxIndicadorPresenca).HasColumnName("LX_INDICADOR_PRESENCA");
            builder.Property(e => e.Pontuacao).HasColumnName("PONTUACAO");
            // The percentage columns share the same numeric(13, 10) shape as AliquotaImposto: at
            // most 999.9999999999, with ten fractional digits kept.
            builder.Property(e => e.PorcDiferimento)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PORC_DIFERIMENTO");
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
            // At 250 non-Unicode characters this is the longest text column mapped here, so longer
            // strings will not fit the column.
            builder.Property(e => e.TextoLegalComplementarNf)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("TEXTO_LEGAL_COMPLEMENTAR_NF");
            builder.Property(e => e.UidImpostoRegra).HasColumnName("UID_IMPOSTO_REGRA");
            // numeric(15, 5) allows ten integer digits and five decimals; for example, 1234.567891
            // is rounded to 1234.56789 when stored.
            builder.Property(e => e.ValorAliquota)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("VALOR_ALIQUOTA");
            // The datetime type, not EF's default datetime2, limits values to years from 1753
            // onward and rounds times to about 3 ms steps.
            builder.Property(e => e.VigenciaAte)
                .HasColumnType("datetime")
                .HasColumnName("VIGENCIA_ATE");
            // Read together with VigenciaAte, this column bounds the period of the rule row, and
            // it has the same datetime precision.
            builder.Property(e => e.VigenciaDe)
                .HasColumnType("datetime")
                .HasColumnName("VIGENCIA_DE");
        }
    }
}
