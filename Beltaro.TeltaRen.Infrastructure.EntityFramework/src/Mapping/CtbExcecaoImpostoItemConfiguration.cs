/*
 * Maps the CtbExcecaoImpostoItem entity onto the CTB_EXCECAO_IMPOSTO_ITEM table for EF Core,
 * setting its composite key, column names, SQL types, lengths, database defaults and its two
 * parent relationships. EF Core calls Configure while it builds the model, and the resulting
 * mapping shapes the SQL for queries, inserts and generated migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class CtbExcecaoImpostoItemConfiguration : IEntityTypeConfiguration<CtbExcecaoImpostoItem>
{
    public void Configure(EntityTypeBuilder<CtbExcecaoImpostoItem> builder)
    {
        // Both ids form the key, so an exception holds at most one row per tax: rows (5, 3) and
        // (5, 4) can coexist, but a second (5, 3) is rejected by the database. HasName fixes the
        // constraint name used in generated DDL, and IsClustered is a SQL Server–specific setting.
        builder.HasKey(e => new { e.IdExcecaoImposto, e.IdImposto }).HasName("XPKCTB_EXCECAO_IMPOSTO_ITEM").IsClustered();

        builder.ToTable("CTB_EXCECAO_IMPOSTO_ITEM");

        builder.Property(e => e.IdExcecaoImposto).HasColumnType("int").HasColumnName("ID_EXCECAO_IMPOSTO").IsRequired();
        // tinyint holds 0–255 on SQL Server; this column is also the foreign key configured at the
        // end of the method.
        builder.Property(e => e.IdImposto).HasColumnType("tinyint").HasColumnName("ID_IMPOSTO").IsRequired();
        // A max length of 1 with IsUnicode(false) gives a one-character varchar column, and
        // IsRequired makes it NOT NULL.
        builder.Property(e => e.IsentoOuOutros).HasMaxLength(1).IsUnicode(false).HasColumnName("ISENTO_OU_OUTROS").IsRequired();
        // numeric(13,10) leaves 3 integer digits and 10 decimals, so the largest storable value is
        // 999.9999999999. When the property holds its CLR default, EF leaves the column out of the
        // INSERT and the database fills in 0.
        builder.Property(e => e.PorcentReducaoDeBase).HasColumnType("numeric(13,10)").HasColumnName("PORCENT_REDUCAO_DE_BASE").HasDefaultValueSql("((0))");
        builder.Property(e => e.TaxaImposto).HasColumnType("numeric(13,10)").HasColumnName("TAXA_IMPOSTO").HasDefaultValueSql("((0))");
        builder.Property(e => e.TextoLegal).HasMaxLength(200).IsUnicode(false).HasColumnName("TEXTO_LEGAL");
        // For these required bit columns, false is the CLR default, so EF omits it on insert and
        // the store default 0 yields the same value.
        builder.Property(e => e.AgregaAposDesconto).HasColumnType("bit").HasColumnName("AGREGA_APOS_DESCONTO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.Incidencia).HasColumnType("tinyint").HasColumnName("INCIDENCIA");
        builder.Property(e => e.AgregaAposEncargo).HasColumnType("bit").HasColumnName("AGREGA_APOS_ENCARGO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.AplicaEspelhoEntrada).HasColumnType("bit").HasColumnName("APLICA_ESPELHO_ENTRADA").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.PorcRecuperacao).HasColumnType("numeric(13,10)").HasColumnName("PORC_RECUPERACAO").HasDefaultValueSql("((0))");
        builder.Property(e => e.CodigoArrecadacao).HasMaxLength(20).IsUnicode(false).HasColumnName("CODIGO_ARRECADACAO");
        // numeric(14,2) keeps 12 integer digits and 2 decimals.
        builder.Property(e => e.ValorMinArrecadacao).HasColumnType("numeric(14,2)").HasColumnName("VALOR_MIN_ARRECADACAO").HasDefaultValueSql("((0))");
        builder.Property(e => e.ValidaValorParcela).HasColumnType("bit").HasColumnName("VALIDA_VALOR_PARCELA").IsRequired().HasDefaultValueSql("((0))");
        // decimal(19,2) allows 17 integer digits, more than the numeric(14,2) amounts above.
        builder.Property(e => e.LimiteMinimoBase).HasColumnType("decimal(19,2)").HasColumnName("LIMITE_MINIMO_BASE").HasDefaultValueSql("((0))");
        builder.Property(e => e.ZeraValorContabil).HasColumnType("bit").HasColumnName("ZERA_VALOR_CONTABIL").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.ZeraTaxaImposto).HasColumnType("bit").HasColumnName("ZERA_TAXA_IMPOSTO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.ZeraBaseImposto).HasColumnType("bit").HasColumnName("ZERA_BASE_IMPOSTO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.ColunaImpAgregado).HasMaxLength(1).IsUnicode(false).HasColumnName("COLUNA_IMP_AGREGADO");
        builder.Property(e => e.CodigoHistorico).HasMaxLength(4).IsUnicode(false).HasColumnName("CODIGO_HISTORICO");
        builder.Property(e => e.ZeraValorImposto).HasColumnType("bit").HasColumnName("ZERA_VALOR_IMPOSTO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.UsaTabPrecoBase).HasColumnType("bit").HasColumnName("USA_TAB_PRECO_BASE").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.SituacaoTributaria).HasMaxLength(5).IsUnicode(false).HasColumnName("SITUACAO_TRIBUTARIA");
        builder.Property(e => e.IndicaRecAliquotaBase).HasMaxLength(1).IsUnicode(false).HasColumnName("INDICA_REC_ALIQUOTA_BASE");
        builder.Property(e => e.SituacaoTributariaMunicipal).HasMaxLength(5).IsUnicode(false).HasColumnName("SITUACAO_TRIBUTARIA_MUNICIPAL");
        builder.Property(e => e.CodContribuicaoSocialApurada).HasMaxLength(2).IsUnicode(false).HasColumnName("COD_CONTRIBUICAO_SOCIAL_APURADA");
        builder.Property(e => e.NaturezaReceita).HasMaxLength(3).IsUnicode(false).HasColumnName("NATUREZA_RECEITA");
        builder.Property(e => e.TipoCredito).HasMaxLength(10).IsUnicode(false).HasColumnName("TIPO_CREDITO");
        builder.Property(e => e.ExcecaoClassifFiscal).HasMaxLength(5).IsUnicode(false).HasColumnName("EXCECAO_CLASSIF_FISCAL");
        // getdate() supplies the server's current time only when EF omits the column, which
        // happens when the property still holds its CLR default.
        builder.Property(e => e.DataParaTransferencia).HasColumnType("datetime").HasColumnName("DATA_PARA_TRANSFERENCIA").HasDefaultValueSql("(getdate())");
        // Unlike the minimum amount on VALOR_MIN_ARRECADACAO, this amount is marked NOT NULL.
        builder.Property(e => e.ValorMaxArrecadacao).HasColumnType("numeric(14,2)").HasColumnName("VALOR_MAX_ARRECADACAO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.IndicadorIncentivo).HasColumnType("bit").HasColumnName("INDICADOR_INCENTIVO").IsRequired().HasDefaultValueSql("((0))");
        builder.Property(e => e.NumeroProcesso).HasMaxLength(30).IsUnicode(false).HasColumnName("NUMERO_PROCESSO");
        builder.Property(e => e.CodBcCredito).HasMaxLength(2).IsUnicode(false).HasColumnName("COD_BC_CREDITO");
        builder.Property(e => e.SubItemSped).HasMaxLength(10).IsUnicode(false).HasColumnName("SUB_ITEM_SPED");
        builder.Property(e => e.IdSubItemApuracao).HasColumnType("int").HasColumnName("ID_SUB_ITEM_APURACAO");
        builder.Property(e => e.IdProcesso).HasColumnType("int").HasColumnName("ID_PROCESSO");
        // Without IsRequired, whether this and the later bit columns accept null follows the
        // nullability of the property's CLR type.
        builder.Property(e => e.ZeraValorExcluido).HasColumnType("bit").HasColumnName("ZERA_VALOR_EXCLUIDO").HasDefaultValueSql("((0))");
        builder.Property(e => e.CodInfAdicional).HasMaxLength(8).IsUnicode(false).HasColumnName("COD_INF_ADICIONAL");
        builder.Property(e => e.ExcluiIcmsPisCofins).HasColumnType("bit").HasColumnName("EXCLUI_ICMS_PIS_COFINS").HasDefaultValueSql("((0))");
        builder.Property(e => e.NaoSomaApuracao).HasColumnType("bit").HasColumnName("NAO_SOMA_APURACAO").HasDefaultValueSql("((0))");

        // IdImposto is both part of the key and this foreign key, so the relationship is required,
        // and each item must reference an existing tax type row. EF applies its convention for
        // required relationships because no delete behavior is set here.
        builder.HasOne(d => d.CtbLxImpostoTipo).WithMany(p => p.CtbExcecaoImpostoItens).HasForeignKey(d => d.IdImposto).HasConstraintName("XFK12527_CTB_EXCECAO_IMPOSTO_ITEM");
        // Each item belongs to one exception, and since IdExcecaoImposto is in the key, an item
        // cannot exist without its parent exception.
        builder.HasOne(d => d.CtbExcecaoImposto).WithMany(p => p.CtbExcecaoImpostoItens).HasForeignKey(d => d.IdExcecaoImposto).HasConstraintName("XFK12529_CTB_EXCECAO_IMPOSTO_ITEM");
    }
}
